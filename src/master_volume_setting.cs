/*
 * Declares empty Start and Update, so attaching it has no effect.
 */
using UnityEngine;

public class master_volume_setting : MonoBehaviour{
    void Start()
    {
    }

    void Update()
    {
        
    }
}
