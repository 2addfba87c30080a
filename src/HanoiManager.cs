/*
 * Each frame, once target holds exactly five children, logs and sets the shared
 * Sequencer.triggerID to 3, the number Sequence_1_2 waits on.
 */
using UnityEngine;

public class HanoiManager : MonoBehaviour
    {
    public Transform target;
  
        void Update()
        {
            if (target.childCount == 5)
            {
                Debug.Log("Gagné !");
                Sequencer.triggerID = 3;
            }
        }
    }
