using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_3_2 : MonoBehaviour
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
        yield return Sequencer.Wait(2f);
        // The button appears only after 2 s, so the click cannot come earlier.
        yield return Sequencer.Enable("man_button");
        yield return Sequencer.WaitClick("man_button");
        yield return Sequencer.Disable("man_button");
        yield return Sequencer.Wait(1f);
        // ShowImage returns only once "hider2" reaches "Visible". The scene change then comes
        // after a further 1 s.
        yield return Sequencer.ShowImage("hider2",true);
        yield return Sequencer.Wait(1f);
        yield return Sequencer.LoadScene("3_picross");
    }
}
