/*
 * Runs a pause menu whose active state drives the pause: enabling the object freezes game time and
 * sets the static GameIsPaused flag, and disabling it restores time and clears the flag. Pause
 * also turns an open options page back into the main menu page. Retry reloads the current scene
 * and drops the object named Musique that Awake found.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{

    /// <summary>
    /// Static, so one flag is shared by every instance and outlives scene loads, which is why Awake
    /// resets it to false.
    /// </summary>
    public static bool GameIsPaused = false;
    private GameObject musicPlayer;

    public GameObject menu;

    public GameObject optionsMenu;

    public bool cantRetry;

    private void Awake()
    {
        musicPlayer = GameObject.Find("Musique");
        GameIsPaused = false;

    }

    public void setIsPosed(bool state)
    {
        GameIsPaused = state;
    }

    public bool isPaused()
    {
        return GameIsPaused;
    }

    public void OnEnable()
    {
        Pause();
    }

    public void OnDisable()
    {
        Resume();
    }

    public void Resume()
    {
        gameObject.SetActive(false);
        Time.timeScale = 1f;
        GameIsPaused = false;

    }

    public void Pause()
    {
        Debug.Log("pause");
        if (optionsMenu.activeSelf)
        {
            optionsMenu.SetActive(false);
            menu.SetActive(true);
        }

        Time.timeScale = 0f;
        GameIsPaused = true;

    }


    public void QuitGame()
    {
        Debug.Log("Quiting game...");
        Application.Quit();
    }

    public void Retry()
    {
        // LoadScene completes on a later frame, so the two Destroy calls after it still run in
        // this one.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        Destroy(musicPlayer);
        Destroy(gameObject);

    }
}
