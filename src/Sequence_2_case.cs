using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_2_case : MonoBehaviour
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
        // The glitch acts at call time. This short burst plays before any waiting on the puzzle.
        yield return Sequencer.EnableGlitch();
        yield return Sequencer.Wait(0.3f);
        yield return Sequencer.DisableGlitch();
        // Blocks until the puzzle deactivates "winchecker". Only its own active flag is checked,
        // not its parents.
        yield return Sequencer.WaitDisable("winchecker");
        yield return Sequencer.DisableCursor();
        yield return Sequencer.Wait(3f);
        yield return Sequencer.EnableGlitch();
        yield return Sequencer.Wait(1f);
        yield return Sequencer.DisableGlitch();
        // The cursor stays locked for the 3 s pause and the 1 s glitch that lead back to "2_2".
        yield return Sequencer.LoadScene("2_2");
    }
}
