/*
 * Scripts a longer scene: after a door opens and is clicked, the view zooms and is covered, the
 * music object is destroyed and a corridor with knocking objects replaces the view; a click on
 * pill_button leads to a cover, then the drawer image, and a last click loads scene 3_dominos.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_3_4 : MonoBehaviour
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
        yield return Sequencer.Enable("shower");
        yield return Sequencer.DisableCursor();
        yield return Sequencer.Wait(2f);
        // Setting the Open trigger returns after one frame, so the Wait(1f) lets the door move
        // before its squeak object is turned on, and WaitAnimationState then holds until Opened.
        yield return Sequencer.TrigAnimator("door","Open");
        yield return Sequencer.Wait(1f);
        yield return Sequencer.Enable("door_squeak");
        yield return Sequencer.WaitAnimationState("door", "Opened");
        yield return Sequencer.Wait(1f);
        yield return Sequencer.EnableCursor();
        yield return Sequencer.Enable("door_button");
        yield return Sequencer.WaitClick("door_button");
        yield return Sequencer.Disable("door_button");
        yield return Sequencer.DisableCursor();
        // The zoom runs during the one-second wait, then hider covers the view before anything is
        // swapped underneath it.
        yield return Sequencer.TrigAnimator("the", "zoom");
        yield return Sequencer.Wait(1f);
        yield return Sequencer.Enable("hider");
        yield return Sequencer.Wait(2f);
        
        // The music object is removed while the view is covered, just before the ambient sound
        // object is enabled.
        Destroy(GameObject.Find("Musique"));
        
        yield return Sequencer.Enable("shower2");
        yield return Sequencer.Enable("corridor");
        yield return Sequencer.Disable("the");
        yield return Sequencer.Disable("hider");
        yield return Sequencer.Enable("soundbiant");
        yield return Sequencer.Wait(3f);
        // Each knock object stays active for one second, with two seconds before and between them.
        yield return Sequencer.Enable("knock");
        yield return Sequencer.Wait(1f);
        yield return Sequencer.Disable("knock");
        yield return Sequencer.Wait(2f);
        yield return Sequencer.Enable("knock2");
        yield return Sequencer.Wait(1f);
        yield return Sequencer.Disable("knock2");
        yield return Sequencer.Wait(2f);
        yield return Sequencer.EnableCursor();
        yield return Sequencer.WaitClick("pill_button");
        yield return Sequencer.Disable("pill_button");
        yield return Sequencer.Enable("hider2");
        yield return Sequencer.Wait(2f);
        yield return Sequencer.Disable("corridor");
        yield return Sequencer.Wait(1f);
        yield return Sequencer.Disable("hider2");
        yield return Sequencer.ShowImage("drawer",true);
        yield return Sequencer.Enable("endbutton");
        yield return Sequencer.WaitClick("endbutton");
        yield return Sequencer.Disable("endbutton");
        yield return Sequencer.Wait(1f);
        yield return Sequencer.LoadScene("3_dominos");
        
    }
}
