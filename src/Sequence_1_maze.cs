/*
 * Scripts the maze scene: after publishing its objects to Sequencer, it waits in turn for
 * textHit1, textHit2, textHit3 and target to become inactive, writing a line of text after each of
 * the first three. After target it removes the eye, turns the glitch on and writes a last line. It
 * then hides the cursor, shows a white image and loads 1_5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_1_maze : MonoBehaviour
        {
            public GameObject[] sequenceGameObjects;

            IEnumerator Start()
            {
                Sequencer.sequenceGameObjects = sequenceGameObjects;
                yield return Sequencer.StartSequence(Sequence());
            }

                IEnumerator Sequence()
                {
                    yield return Sequencer.WaitDisable("textHit1");
                    yield return Sequencer.WriteText("txt_you");

                    yield return Sequencer.WaitDisable("textHit2");
                    yield return Sequencer.WriteText("txt_are");

                    yield return Sequencer.Wait(1);
                    // Each swap enables the next copy before disabling the current one, so no step
                    // in between leaves neither txt_are2 nor txt_are3 on; the pauses shrink from 1
                    // s to 0.5 s to 0.2 s.
                    yield return Sequencer.Enable("txt_are2");
                    yield return Sequencer.Disable("txt_are");

                    yield return Sequencer.Wait(0.5f);
                    yield return Sequencer.Enable("txt_are3");
                    yield return Sequencer.Disable("txt_are2");

                    yield return Sequencer.Wait(0.2f);
                    yield return Sequencer.Enable("txt_are2");
                    yield return Sequencer.Disable("txt_are3");

                    yield return Sequencer.WaitDisable("textHit3");
                    yield return Sequencer.WriteText("txt_worth");

                    yield return Sequencer.WaitDisable("target");
                    yield return Sequencer.Disable("eye");

                    yield return Sequencer.EnableGlitch();
                    yield return Sequencer.Wait(1);
                    yield return Sequencer.WriteText("txt_full");

                    yield return Sequencer.Wait(1);
                    yield return Sequencer.DisableCursor();

                    yield return Sequencer.ShowImage("white");


                    yield return Sequencer.Wait(1);
                    yield return Sequencer.LoadScene("1_5");
                }
        }
