/*
 * Reveals a Text component's content one character at a time, playing the object's AudioSource on
 * each character and waiting delay seconds between them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// classe permettant de diviser en plusieurs parties les méthodes qui permettent la simulation de machine à écrire
public class TypeWriterEffect 
{
    public IEnumerator WriteText(GameObject gameObject)
    {
        Text textComponent = gameObject.GetComponent<Text>();
        if (textComponent == null)
        {
            Debug.LogError("e GameObject " + gameObject.name + " n'a pas de composant Text");
            yield break;
        }
        audioSource = gameObject.GetComponent<AudioSource>();
        if (audioSource == null)
        {
            Debug.LogError("e GameObject " + gameObject.name + " n'a pas de composant AudioSource");
            yield break;
        }

        textToDisplay = textComponent.text;

        while (textToDisplay.Length > 0)
        {
            audioSource.Play();
            displayedText += textToDisplay[0]; 
            textToDisplay = textToDisplay.Substring(1);
            // The unrevealed rest stays in the string with a fully transparent color, so the full
            // text keeps its layout; for Hi the first step shows H<color=#00000000>i</color>.
            textComponent.text = displayedText + "<color=#00000000>" + textToDisplay + "</color>";
            yield return new WaitForSeconds(delay);
        }
    }
            
    /// <summary>
    /// Starts empty per instance; Sequencer.WriteText builds a fresh instance for each call.
    /// </summary>
    private string displayedText = "";
    private string textToDisplay;
    public float delay = 0.1f;
    private AudioSource audioSource;

}
