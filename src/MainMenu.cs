/*
 * Holds main menu handlers: Start makes the cursor visible, PlayGame loads the scene after the
 * active one in build order, and QuitGame logs and exits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour

{
    public void Start()
    {
        Cursor.visible = true;
    }
    
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    
    public void QuitGame()
    {
        Debug.Log("QUIT");
        Application.Quit();
    }
    
    public void LoadGame()
    {
    }
}
