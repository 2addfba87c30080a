/*
 * Destroys the object named Musique, waits half a second and loads scene 3_1; GameObject.Find only
 * finds active objects, so an inactive Musique is left alone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_3_0 : MonoBehaviour
{
    public GameObject[] sequenceGameObjects;

    private IEnumerator Start()
    {
        Sequencer.sequenceGameObjects = sequenceGameObjects;
        yield return Sequencer.StartSequence(Sequence());
    }

    
    private IEnumerator Sequence()
    {
        Destroy(GameObject.Find("Musique"));

        yield return Sequencer.Wait(0.5f);
        yield return Sequencer.LoadScene("3_1");
    }
}
