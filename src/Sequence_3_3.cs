/*
 * Turns on the shower object with the cursor hidden, opens the eyes animation and types a line,
 * waits for a door click, flashes the room on and off under glitches, then waits for a second door
 * click and loads scene 3_maths.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_3_3 : MonoBehaviour
{
    public GameObject[] sequenceGameObjects; 
    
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
        yield return Sequencer.Wait(4f);

        yield return Sequencer.Enable("redeyes");
        // Typing starts only after the eyes animator has reached redeyes_opened.
        yield return Sequencer.WaitAnimationState("redeyes", "redeyes_opened");
        yield return Sequencer.Wait(1f);
        yield return Sequencer.WriteText("awake");
        yield return Sequencer.Wait(1f);
        yield return Sequencer.EnableCursor();
        yield return Sequencer.Enable("door_button");
        yield return Sequencer.WaitClick("door_button");
        // The cursor is hidden again right after the click and stays hidden until door_button2 is
        // shown.
        yield return Sequencer.DisableCursor();
        yield return Sequencer.Disable("room");
        yield return Sequencer.Disable("shadowman");
        yield return Sequencer.Disable("awake");
        yield return Sequencer.Disable("redeyes");
        // The four objects are disabled before the glitch starts; room is then re-enabled under
        // the glitch so it reappears alone.
        yield return Sequencer.EnableGlitch();
        yield return Sequencer.Wait(0.3f);
        yield return Sequencer.Enable("room");
        yield return Sequencer.DisableGlitch();
        yield return Sequencer.Wait(1f);
        yield return Sequencer.Disable("room");
        yield return Sequencer.EnableGlitch();
        yield return Sequencer.Wait(0.4f);
        yield return Sequencer.DisableGlitch();
        yield return Sequencer.EnableCursor();
        yield return Sequencer.Enable("door_button2");
        yield return Sequencer.WaitClick("door_button2");
        // The glitch is left on; LoadScene replaces the scene after the 0.7 s wait.
        yield return Sequencer.EnableGlitch();
        yield return Sequencer.Wait(0.7f);
        yield return Sequencer.LoadScene("3_maths");
    }
}
