/*
 * Holds menu button handlers: PlayGame loads the scene after the active one in build order, and
 * QuitGame logs and then exits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GlitchedMenu : MonoBehaviour

{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    
    public void QuitGame()
    {
        Debug.Log("QUIT");
        Application.Quit();
    }
}
