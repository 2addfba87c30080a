/*
 * Scripts the second scene: after publishing its objects to Sequencer, it waits for the handle
 * animation to reach Positioning and then shows the environment and the Hanoi game. Next it waits
 * on trigger 3, which HanoiManager sets once its target has five children, then shakes the
 * environment and loads 1_3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_1_2 : MonoBehaviour
{
    public GameObject[] sequenceGameObjects;

    IEnumerator Start()
    {
        Sequencer.sequenceGameObjects = sequenceGameObjects;
        yield return Sequencer.StartSequence(Sequence());
    }

    IEnumerator Sequence()
    {
        yield return Sequencer.DisableCursor();

        yield return Sequencer.Wait(1);
        yield return Sequencer.Enable("handle");

        yield return Sequencer.WaitAnimationState("handle", "Positioning");

        yield return Sequencer.Enable("Environement");
        yield return Sequencer.Enable("HanoiGame");
       
        yield return Sequencer.EnableCursor();

        yield return Sequencer.WaitTrigger(3);
        
        yield return Sequencer.Shake("Environement", 1, 3f);

        yield return Sequencer.Wait(1);
        
        yield return Sequencer.LoadScene("1_3");
    }
}
