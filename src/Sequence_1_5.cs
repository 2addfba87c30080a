/*
 * Scripts a scene with one branch: after publishing its objects to Sequencer, it shows the brain
 * and a dialog with two answers, then waits on trigger 1. If ignore_text is still active at that
 * point, an extra dialog runs. Either way, three rounds follow, each an eye image that is clicked
 * and then dialog_box3, whose disabling gates the next round, before 1_eye loads. GetGameObject
 * resolves the name for that check against the shared object list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_1_5 : MonoBehaviour
    {
        public GameObject[] sequenceGameObjects;

        IEnumerator Start()
        {
            Sequencer.sequenceGameObjects = sequenceGameObjects;
            yield return Sequencer.StartSequence(Sequence());
        }


        /// <summary>
        /// Searches Sequencer.sequenceGameObjects linearly by exact name; the first match wins when
        /// names repeat, and a missing name logs an error and returns null. A null array makes the
        /// foreach throw.
        /// </summary>
        public static GameObject GetGameObject(string objectName)
        {
            foreach (var current_object in Sequencer.sequenceGameObjects)
            {
                if (current_object.name == objectName)
                {
                    return current_object;
                }
            }

            Debug.LogError("L'objet " + objectName + " n'a pas été renseigné");
            return null;
        }

       
            IEnumerator Sequence()
            {
                
                // The cursor stays hidden through the brain reveal and the three dialog lines, and
                // it returns only just before trigger 1 is awaited.
                yield return Sequencer.DisableCursor();

                yield return Sequencer.Enable("brain");
                yield return Sequencer.Wait(6);
                
                yield return Sequencer.Enable("dialog_box");
                yield return Sequencer.WriteText("looking_text");
                yield return Sequencer.Wait(1);
                yield return Sequencer.ShowText("ignore_text");
                yield return Sequencer.Wait(0.5f);
                yield return Sequencer.ShowText("communicate_text");
                yield return Sequencer.Wait(1);

                yield return Sequencer.EnableCursor();

                yield return Sequencer.WaitTrigger(1);
                yield return Sequencer.Disable("dialog_box");

                // Reads the live active state after the trigger, so the branch depends on whether
                // ignore_text was deactivated by then; ignore_text must be listed, or the null
                // from GetGameObject makes activeSelf throw.
                if (GetGameObject("ignore_text").activeSelf)
                {
                    yield return Sequencer.Enable("dialog_box2");
                    yield return Sequencer.Wait(1);
                    yield return Sequencer.WriteText("stop_text");
                    yield return Sequencer.Wait(0.5f);
                    yield return Sequencer.WriteText("worth_text");

                    yield return Sequencer.Wait(2);
                    yield return Sequencer.Disable("dialog_box2");
                }

                yield return Sequencer.Wait(0.5f);
                
                yield return Sequencer.ShowImage("eye1");
                yield return Sequencer.HideImage("brain");
                yield return Sequencer.WaitClick("eye1");
                yield return Sequencer.HideImage("eye1");
                yield return Sequencer.Enable("dialog_box3");

                yield return Sequencer.Wait(1);
                yield return Sequencer.WriteText("dive_text");
                yield return Sequencer.Wait(0.5f);
                // The first round uses WriteText for both lines, while the next two rounds, which
                // reuse the same text objects, use ShowText instead.
                yield return Sequencer.WriteText("yes_text");
                // WaitDisable holds each round until dialog_box3 becomes inactive, and dialog_box3
                // is enabled again at the start of the next round.
                yield return Sequencer.WaitDisable("dialog_box3");
                
                yield return Sequencer.ShowImage("eye2");
                yield return Sequencer.WaitClick("eye2");
                yield return Sequencer.HideImage("eye2");
                yield return Sequencer.Wait(1);
                yield return Sequencer.Enable("dialog_box3");

                yield return Sequencer.Wait(1);
                yield return Sequencer.ShowText("dive_text");
                yield return Sequencer.Wait(0.5f);
                yield return Sequencer.ShowText("yes_text");
                yield return Sequencer.WaitDisable("dialog_box3");

                yield return Sequencer.ShowImage("eye3");
                yield return Sequencer.WaitClick("eye3");
                yield return Sequencer.HideImage("eye3");
                yield return Sequencer.Wait(1);
                yield return Sequencer.Enable("dialog_box3");

                yield return Sequencer.Wait(1);
                yield return Sequencer.ShowText("dive_text");
                yield return Sequencer.Wait(0.5f);
                yield return Sequencer.ShowText("yes_text");
                yield return Sequencer.WaitDisable("dialog_box3");

                yield return Sequencer.Wait(1);
                yield return Sequencer.LoadScene("1_eye");

                
            }
        
    
    }
