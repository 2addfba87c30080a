using UnityEngine;
using UnityEngine.UI;
// script nécessaire à l'affichage d'une valeur dans le composant slider pour intéragir via lui avec le script de la classe Slider
public class setupVolumeLevel : MonoBehaviour
{
    public VolumeManager vm;
    void OnEnable()
    {
        // Runs every time the object is enabled, so the slider shows the current level whenever it
        // reappears.
        gameObject.GetComponent<Slider>().value = vm.GetLevel();
    }
}
