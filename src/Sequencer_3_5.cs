/*
 * Waits for the winchecker object to be disabled, then covers the screen, turns the glitch off,
 * types and fades two lines and quits the application. AddCount is public and separate from the
 * sequence: each call makes the camera glitch stronger and both audio sources lower.
 */
using System.Collections;
using System.Collections.Generic;
using Kino;
using UnityEngine;

public class Sequencer_3_5 : MonoBehaviour
{
    public GameObject[] sequenceGameObjects; 
    public Camera camera;
    public int count;
    
    public AnalogGlitch ag;
    public AudioSource audioSource1;
    public AudioSource audioSource2;
    public GameObject baby;

    
    private IEnumerator Start()
    {
        // redéfinition de la variable de la classe sequencer permettant la recherche de gameobject dans la scène
        Sequencer.sequenceGameObjects = sequenceGameObjects; 
        yield return Sequencer.StartSequence(Sequence());

    }
    private IEnumerator Sequence()
    {
        
        yield return Sequencer.WaitDisable("winchecker");
        yield return Sequencer.Enable("hider");
        yield return Sequencer.Wait(3f);
        yield return Sequencer.DisableGlitch();
        yield return Sequencer.DisableCursor();
        yield return Sequencer.Disable("drawer");
        yield return Sequencer.Disable("hider");
        yield return Sequencer.Enable("text");
        yield return Sequencer.Wait(2f);
        yield return Sequencer.WriteText("text1");
        yield return Sequencer.Wait(2f);
        yield return Sequencer.HideText("text1");
        yield return Sequencer.Wait(1f);
        yield return Sequencer.WriteText("text2");
        yield return Sequencer.Wait(2f);
        yield return Sequencer.HideText("text2");
        yield return Sequencer.Wait(4f);
        Application.Quit();

    }

    public void AddCount()
    {   
        count = count + 1;
        
        // Each call adds fixed steps; after 32 calls scanLineJitter has risen by 0.75,
        // verticalJump and horizontalShake by 0.3, colorDrift by 1.0, and both pitches have
        // dropped by 0.75.
        ag.scanLineJitter = ag.scanLineJitter + 0.0234375f;
        ag.verticalJump = ag.verticalJump + 0.009375f;
        ag.horizontalShake = ag.horizontalShake + 0.009375f;
        ag.colorDrift = ag.colorDrift + 0.03125f;
        audioSource1.pitch = audioSource1.pitch - 0.0234375f;
        audioSource2.pitch = audioSource2.pitch - 0.0234375f;
        // Only the exact value 33 hides baby; count is public, so a different starting value
        // shifts which call does it.
        if (count == 33)
        {
            baby.SetActive(false);
        }
    }
}
