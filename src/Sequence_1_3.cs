/*
 * Scripts the third scene: after publishing its objects to Sequencer, it waits for the door
 * animation to settle in Closed and then for trigger 8. It removes latch and lock and fires the
 * door's Open animator trigger. After the Opened state and trigger 9, it covers the view with
 * hider and loads 1_maze.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_1_3 : MonoBehaviour
    {
        public GameObject[] sequenceGameObjects;

        IEnumerator Start()
        {
            Sequencer.sequenceGameObjects = sequenceGameObjects;
            yield return Sequencer.StartSequence(Sequence());
        }

         IEnumerator Sequence()
            {
                yield return Sequencer.Enable("door");
                yield return Sequencer.WaitAnimationState("door", "Closed");

                yield return Sequencer.WaitTrigger(8);

                yield return Sequencer.Disable("latch");
                yield return Sequencer.Disable("lock");

                // TrigAnimator fires only after latch and lock are disabled, and the later wait
                // for the Opened state keeps the brain image from being shown before the door
                // reaches it.
                yield return Sequencer.TrigAnimator("door", "Open");
                yield return Sequencer.Wait(1);

                yield return Sequencer.Enable("door_squeak");

                yield return Sequencer.WaitAnimationState("door", "Opened");

                yield return Sequencer.ShowImage("brain");

                yield return Sequencer.Wait(0.5f);

                yield return Sequencer.Enable("button_brain");
                yield return Sequencer.WaitTrigger(9);

                yield return Sequencer.Enable("hider");

                yield return Sequencer.Wait(2);

                yield return Sequencer.LoadScene("1_maze");
            }
    }
