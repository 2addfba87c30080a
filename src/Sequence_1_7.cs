/*
 * Scripts the scene that ends the first part: after publishing its objects to Sequencer, it waits
 * for a click on yes_text and then clears the dialog and the head. It destroys the music object
 * directly, shows a final line with a brief glitch and loads 2_1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

        public class Sequence_1_7 : MonoBehaviour
        {
            public GameObject[] sequenceGameObjects;

            IEnumerator Start()
            {
                Sequencer.sequenceGameObjects = sequenceGameObjects;
                yield return Sequencer.StartSequence(Sequence());
            }

                IEnumerator Sequence()
                {

                    yield return Sequencer.EnableCursor();

                    yield return Sequencer.Wait(1);

                    yield return Sequencer.WriteText("dive_text");
                    yield return Sequencer.Wait(0.5f);
                    yield return Sequencer.WriteText("yes_text");

                    yield return Sequencer.WaitClick("yes_text");
                    yield return Sequencer.Disable("dialog_box");

                    yield return Sequencer.HideImage("head");

                    // This plain Unity call runs in the current frame, between yields;
                    // GameObject.Find returns only an active object, so a Musique that is inactive
                    // here is not found and survives.
                    Destroy(GameObject.Find("Musique"));

                    yield return Sequencer.Wait(1);

                    yield return Sequencer.WriteText("mind_text");

                    yield return Sequencer.Wait(1.5f);

                    yield return Sequencer.EnableGlitch();
                    yield return Sequencer.Wait(0.2f);
                    yield return Sequencer.DisableGlitch();

                    yield return Sequencer.LoadScene("2_1");


                }
        }
