using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is global state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in an empty scene "Test", with no music kept from an earlier test and the shared
// state back at its start.
public abstract class SceneTest
{
    protected SceneTest()
    {
        SceneManager.LoadScene("Test");
        Stage.Step();
        while (GameObject.Find("Musique") is GameObject music)
        {
            Object.Destroy(music);
            Stage.Step();
        }
        Time.timeScale = 1f;
        Sequencer.triggerID = 0;
        MenuManager.GameIsPaused = false;
        AudioListener.volume = 1f;
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }

    protected static string ActiveScene => SceneManager.GetActiveScene().name;
}
