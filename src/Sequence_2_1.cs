/*
 * Scripts the first scene of the second part: after publishing its objects to Sequencer, it
 * restores music and the cursor and waits for a click on drawer_button. That button is disabled at
 * once, before the drawer's zoomer trigger fires. Once drawer_zoomed is reached, it shows
 * picsmall, waits for its click, layers hider2 and hider over the drawer and loads 2_case.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_2_1 : MonoBehaviour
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
                yield return Sequencer.Enable("Musique");
                yield return Sequencer.ShowImage("drawer");
                yield return Sequencer.EnableCursor();


                yield return Sequencer.WaitClick("drawer_button");
                yield return Sequencer.Disable("drawer_button");

                yield return Sequencer.TrigAnimator("drawer", "zoomer");
                yield return Sequencer.WaitAnimationState("drawer", "drawer_zoomed");

                yield return Sequencer.ShowImage("drawer_cover", false);

                yield return Sequencer.Wait(1);
                yield return Sequencer.Enable("picsmall");
                yield return Sequencer.WaitClick("picsmall");

                yield return Sequencer.Disable("drawer_cover");
                // hider2 is shown before drawer is disabled and hider after it, so a cover is
                // already up when the drawer goes away.
                yield return Sequencer.ShowImage("hider2");
                yield return Sequencer.Disable("drawer");
                yield return Sequencer.ShowImage("hider");

                yield return Sequencer.Wait(1);
                yield return Sequencer.LoadScene("2_case");
            }
    }
