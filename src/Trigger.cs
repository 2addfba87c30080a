using UnityEngine;
using UnityEngine.UI;

public class Trigger : MonoBehaviour
{
    private Button button;
    public int triggerID;
    
    // pour utiliser le système de trigger à des fins personnalisées dans la séquence, les éléments UI doivent comprendre un composant Button
    void Start()
    {
                
        // Requires a Button on the same object, or the next line throws.
        button = gameObject.GetComponent<Button>();
        // A click copies this object's ID into Sequencer.triggerID, where WaitTrigger polls it.
        button.onClick.AddListener(() =>
        {
            // le trigger est de type int pour facilement distinguer les séquence entre elles
            Sequencer.triggerID = triggerID;
        });
    }
}
