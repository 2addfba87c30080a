/*
 * Scripts the opening scene: Start hands this scene's object list to the shared Sequencer and then
 * runs Sequence, a chain of yielded Sequencer steps taken strictly in order. The run hides the
 * music and cursor during an opening text and restores them. It then advances on clicks and on
 * trigger 2, shakes the door, shows a dialog and ends by loading scene 1_2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_1_1 : MonoBehaviour
        {
            public GameObject[] sequenceGameObjects;

            IEnumerator Start()
            {
                // The static list is shared by every sequence script, so each scene replaces it
                // with its own array before StartSequence runs its steps.
                Sequencer.sequenceGameObjects = sequenceGameObjects;
                yield return Sequencer.StartSequence(Sequence());
            }

            IEnumerator Sequence()
            {
                yield return Sequencer.Disable("Musique");
                yield return Sequencer.DisableCursor();
                yield return Sequencer.Enable("text");

                yield return Sequencer.Wait(2);

                yield return Sequencer.WriteText("notwelcome");
                yield return Sequencer.ShowText("here", false);

                yield return Sequencer.Wait(3);

                yield return Sequencer.HideText("notwelcome");
                yield return Sequencer.HideText("here");

                // EnableCursor comes before the first WaitClick, so the cursor is back before any
                // click is awaited.
                yield return Sequencer.EnableCursor();
                yield return Sequencer.Enable("Musique");

                yield return Sequencer.ShowImage("door_small");
                yield return Sequencer.WaitClick("door_small");

                yield return Sequencer.HideImage("door_small");
                yield return Sequencer.ShowImage("door_big");

                yield return Sequencer.WaitTrigger(2);

                yield return Sequencer.Shake("door_big", 1, 3f);

                yield return Sequencer.Enable("dialog_box");
                yield return Sequencer.WriteText("lock_text");
                yield return Sequencer.Wait(1);
                yield return Sequencer.ShowText("unlock_text");
                
                yield return Sequencer.WaitClick("unlock_text");
                yield return Sequencer.Disable("dialog_box");

                yield return Sequencer.HideImage("door_big");

                yield return Sequencer.LoadScene("1_2");
            }
        }
