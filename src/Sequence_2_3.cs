/*
 * Runs a scripted scene as one coroutine: it frees the cursor, fades in an image and a typed
 * dialog, hides them behind a cover image, waits for a click once an eyes animation has opened,
 * then types three lines broken by brief camera glitches and loads scene 2_puzzle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Sequence_2_3 : MonoBehaviour
{
    public GameObject[] sequenceGameObjects; // tableau de gameobjects contenant tous les objets nécessaires
    
    private IEnumerator Start()
    {
        // redéfinition de la variable de la classe sequencer permettant la recherche de gameobject dans la scène
        Sequencer.sequenceGameObjects = sequenceGameObjects; 
        yield return Sequencer.StartSequence(Sequence()); 
    }

    private IEnumerator Sequence()
    {
        yield return Sequencer.EnableCursor();
        yield return Sequencer.ShowImage("maniac", true);
        yield return Sequencer.Wait(1f);
        yield return Sequencer.Enable("dialog_box");
        yield return Sequencer.Wait(0.2f);
        yield return Sequencer.WriteText("text1");
        yield return Sequencer.Wait(3f);
        yield return Sequencer.ShowImage("hider", true);
        // ShowImage above only returns once the cover's animator reaches its Visible state, so
        // these two objects are switched off while covered.
        yield return Sequencer.Disable("maniac");
        yield return Sequencer.Disable("dialog_box");
        // Passing false sets FadeOut off; the call still waits for the Invisible state before
        // disabling the cover.
        yield return Sequencer.HideImage("hider", false);
        yield return Sequencer.Enable("redeyes");
        yield return Sequencer.WaitAnimationState("redeyes", "redeyes_opened");
        yield return Sequencer.Enable("redeyes_button");
        yield return Sequencer.WaitClick("redeyes_button");
        yield return Sequencer.Disable("redeyes_button");
        // TrigAnimator only sets the trigger and waits a frame, so the following
        // WaitAnimationState is what holds the sequence until the eyes are closed.
        yield return Sequencer.TrigAnimator("redeyes", "close");
        yield return Sequencer.WaitAnimationState("redeyes", "redeyes_closed");
        yield return Sequencer.TrigAnimator("redeyes", "disappear");
        yield return Sequencer.WaitAnimationState("redeyes", "redeyes_disappeared");
        yield return Sequencer.Disable("redeyes");
        yield return Sequencer.Enable("text");
        yield return Sequencer.WriteText("confuse1");
        yield return Sequencer.Wait(1.5f);
        yield return Sequencer.EnableGlitch();
        yield return Sequencer.Wait(0.2f);
        yield return Sequencer.DisableGlitch();
        // WriteText switched this text on itself, so it is switched off here by the same name
        // before the next line is typed.
        yield return Sequencer.Disable("confuse1");
        yield return Sequencer.Wait(0.5f);
        yield return Sequencer.WriteText("confuse2");
        yield return Sequencer.Wait(1.5f);
        yield return Sequencer.EnableGlitch();
        yield return Sequencer.Wait(0.2f);
        yield return Sequencer.DisableGlitch();
        yield return Sequencer.Disable("confuse2");
        yield return Sequencer.Wait(0.5f);
        yield return Sequencer.WriteText("confuse3");
        yield return Sequencer.Wait(1.5f);
        yield return Sequencer.EnableGlitch();
        yield return Sequencer.Wait(0.2f);
        yield return Sequencer.DisableGlitch();
        yield return Sequencer.Disable("confuse3");
        yield return Sequencer.Wait(0.5f);
        yield return Sequencer.Disable("text");
        yield return Sequencer.Wait(1f);
        yield return Sequencer.LoadScene("2_puzzle");
    }
}
