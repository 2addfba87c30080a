/*
 * Scripts a scene as one long linear chain: after publishing its objects to Sequencer, it rebuilds
 * the drawer setup, animates picsmall2 and notesmall, and on a click swaps them for notebig. A
 * click on notebig brings a short glitch. The maniac's appear, open and mouth animations follow,
 * each awaited by state name, then a dialog whose text2 click ends the scene before 2_memory
 * loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_2_2 : MonoBehaviour{
        public GameObject[] sequenceGameObjects;

        IEnumerator Start()
        {
            Sequencer.sequenceGameObjects = sequenceGameObjects;
            yield return Sequencer.StartSequence(Sequence());
        }

        IEnumerator Sequence()
        {
            // hider, picsmall2, drawer and drawer_cover are all put in place before the cursor is
            // hidden and hider is removed.
            yield return Sequencer.ShowImage("hider", false);
            yield return Sequencer.Enable("picsmall2");

            yield return Sequencer.ShowImage("drawer", false);
            yield return Sequencer.ShowImage("drawer_cover", false);

            yield return Sequencer.DisableCursor();
            yield return Sequencer.HideImage("hider");
            yield return Sequencer.Wait(1);
            yield return Sequencer.TrigAnimator("picsmall2", "moveleft");
            yield return Sequencer.WaitAnimationState("picsmall2", "picsmall2_moved");

            yield return Sequencer.Wait(1);
            yield return Sequencer.Enable("notesmall");

            // notesmall is awaited by its own state name right after being enabled, and the cursor
            // returns only once it has reached that state.
            yield return Sequencer.WaitAnimationState("notesmall", "notemall_moved");

            yield return Sequencer.EnableCursor();
            yield return Sequencer.WaitClick("notesmall");

            // hider goes up before the four objects are disabled, then comes down just before
            // notebig is shown.
            yield return Sequencer.ShowImage("hider");
            yield return Sequencer.Disable("notesmall");
            yield return Sequencer.Disable("picsmall2");
            yield return Sequencer.Disable("drawer");
            yield return Sequencer.Disable("drawer_cover");


            yield return Sequencer.Wait(1);
            yield return Sequencer.HideImage("hider", false);
            yield return Sequencer.ShowImage("notebig");
            
            yield return Sequencer.WaitClick("notebig");
            yield return Sequencer.EnableGlitch();
            yield return Sequencer.Wait(0.7f);
            yield return Sequencer.DisableGlitch();


            yield return Sequencer.Wait(1);
            yield return Sequencer.HideImage("notebig");

            yield return Sequencer.Wait(1);
            yield return Sequencer.WriteText("notwelcome");
            yield return Sequencer.Wait(1);
            yield return Sequencer.HideText("notwelcome");
            yield return Sequencer.Enable("maniac");

            // Each maniac animator trigger waits for the previous end state, so open cannot fire
            // before maniac_appeared nor mouth before maniac_opened; maniac_button is disabled
            // right after its click.
            yield return Sequencer.WaitAnimationState("maniac","maniac_appeared");

            yield return Sequencer.Enable("maniac_button");
            yield return Sequencer.WaitClick("maniac_button");
            yield return Sequencer.Disable("maniac_button");

            yield return Sequencer.Wait(1);
            yield return Sequencer.TrigAnimator("maniac","open");
            yield return Sequencer.WaitAnimationState("maniac","maniac_opened");

            yield return Sequencer.Wait(2);
            yield return Sequencer.TrigAnimator("maniac","mouth");
            yield return Sequencer.WaitAnimationState("maniac","maniac_mouthed");

            yield return Sequencer.Wait(1);
            yield return Sequencer.Enable("dialog_box");
            yield return Sequencer.Wait(0.2f);
            yield return Sequencer.WriteText("text1");
            yield return Sequencer.Wait(1);

            yield return Sequencer.WriteText("text2");

            yield return Sequencer.WaitClick("text2");

            yield return Sequencer.Wait(1);
            yield return Sequencer.ShowImage("hider");
            yield return Sequencer.ShowImage("hider2");

            yield return Sequencer.Wait(1);
            yield return Sequencer.LoadScene("2_memory");

        }
    } 
