/*
 * Releases any cursor lock once, when this component first starts.
 */
using UnityEngine;

public class Cursor_set : MonoBehaviour{
    void Start()
    {
        Cursor.lockState = CursorLockMode.None;
    }

    void Update()
    {
        
    }
}
