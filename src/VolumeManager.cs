using UnityEngine;

// gestion du volume général, lu et réglé par le slider des options
public class VolumeManager : MonoBehaviour
{
    public float GetLevel()
    {
        return AudioListener.volume;
    }

    // appelée par l'événement de changement de valeur du slider
    public void SetLevel(float level)
    {
        AudioListener.volume = level;
    }
}
