using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// The start: the intro, the main menu and scene 1_1 through to 1_2, played as the player would.
public static class Program
{
    public static void Main()
    {
        SceneManager.buildScenes = new[] { "Intro", "Menu", "1_1", "1_2" };
        SceneManager.LoadScene(0);
        Stage.Until("Intro");
        Intro();
        Menu();
        Scene_1_1();
    }

    // Sequence_intro: each view's animation lasts 2 s before it reaches "Over". Returns the heads.
    public static GameObject[] Intro()
    {
        var intro = Stage.Sequence<Sequence_intro>(new[] { "View 1", "View 2" });
        intro.headsOrder = Enumerable.Range(1, 16).Select(i => new GameObject("head " + i)).ToArray();
        foreach (var head in intro.headsOrder) head.SetActive(false);
        Stage.Reach("View 1", "Over", 2f);
        Stage.Reach("View 2", "Over", 2f);
        Stage.Until("Menu");
        return intro.headsOrder;
    }

    // The main menu shows; the player presses Play.
    public static void Menu()
    {
        var menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        Stage.Step();
        menu.PlayGame();
        Stage.Until("1_1");
    }

    // Sequence_1_1: the music starts here; "door_big" is a button with Trigger 2.
    public static void Scene_1_1()
    {
        Stage.Sequence<Sequence_1_1>(new[] { "text", "notwelcome", "here", "door_small", "door_big", "dialog_box", "lock_text", "unlock_text" }, "Musique");
        Stage.Trigger("door_big", 2);
        Stage.Click("door_small");
        Stage.Press("door_big");
        Stage.Click("unlock_text");
        Stage.Until("1_2");
    }
}
