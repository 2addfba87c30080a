/*
 * Keeps its object alive across scene loads and plays or stops the AudioSource on that same
 * object, which must be present.
 */
using UnityEngine;

public class MusicClass: MonoBehaviour
{
    private AudioSource _audioSource;
    
    private void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
        _audioSource = GetComponent<AudioSource>();
    }

    public void PlayMusic()
    {
        // Returns early while the track is playing, so repeated calls do not restart it from the
        // beginning.
        if (_audioSource.isPlaying) return;
        _audioSource.Play();
    }

    public void StopMusic()
    {
        _audioSource.Stop();
    }
}
