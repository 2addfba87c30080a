using UnityEngine;
using UnityEngine.EventSystems;

// bouton personnalisé : une Image cliquable dont Sequencer.WaitClick attend le clic
public class CustomButton : MonoBehaviour, IPointerClickHandler
{
    public bool clicked;

    public void OnPointerClick(PointerEventData eventData)
    {
        clicked = true;
    }
}
