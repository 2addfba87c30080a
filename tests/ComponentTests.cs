/*
 * Checks the menus, the music, the volume slider, the mouse-driven motion, the sprite animation,
 * the typewriter and the shaker one component at a time. Each test builds its objects by hand, and
 * it switches an object off first wherever Awake and OnEnable must wait for fields that the test
 * sets. It then runs frames through Stage.Step or Stage.Seconds and checks the state left behind,
 * with Quits counting quit calls so that a quit can be asserted.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The menus, the music, the volume slider, the UI components and the error paths the sequences rest on.
public class ComponentTests : SceneTest
{
    /// <summary>
    /// Runs quit and counts how often it raised Application.quitting; the handler comes off in
    /// finally, so a failing call leaves no counter attached for later tests.
    /// </summary>
    static int Quits(Action quit)
    {
        int quits = 0;
        Action count = () => quits++;
        Application.quitting += count;
        try { quit(); }
        finally { Application.quitting -= count; }
        return quits;
    }

    [Fact]
    public void Menus_play_the_next_scene_in_build_order_and_quit()
    {
        SceneManager.buildScenes = new[] { "Intro", "Menu", "1_1", "1_2" };
        // The load stays pending until the frame ends, so the Step below is what makes Menu the
        // active scene.
        SceneManager.LoadScene("Menu");
        Stage.Step();
        Cursor.visible = false;
        Program.Menu();
        Assert.True(Cursor.visible);
        Assert.Equal(1, Quits(new GameObject("menu").AddComponent<MainMenu>().QuitGame));

        var glitched = new GameObject("glitched").AddComponent<GlitchedMenu>();
        // The active scene is 1_1 here, at build index 2, so the expected 1_2 at index 3 is the
        // next scene in build order; the load takes effect on the following Step.
        glitched.PlayGame();
        Stage.Step();
        Assert.Equal("1_2", ActiveScene);
        Assert.Equal(1, Quits(glitched.QuitGame));
    }

    [Fact]
    public void Pause_menu_stops_the_sequence_resumes_retries_and_quits()
    {
        Stage.Sequence<Sequence_3_2>(new[] { "man_button", "hider2" }, "Musique");
        // The pause object is off before MenuManager is added, so the manager's Awake and OnEnable
        // wait for SetActive(true) below, after the menu fields are set.
        var pause = new GameObject("pause");
        pause.SetActive(false);
        var manager = pause.AddComponent<MenuManager>();
        manager.menu = new GameObject("menu");
        manager.menu.SetActive(false);
        manager.optionsMenu = new GameObject("options");

        pause.SetActive(true);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(MenuManager.GameIsPaused);
        Assert.False(manager.optionsMenu.activeSelf);
        Assert.True(manager.menu.activeSelf);
        // With timeScale at 0, each frame's deltaTime is 0 / 60 = 0, so these 300 frames add no
        // game time and man_button must stay hidden.
        for (int i = 0; i < 300; i++) Stage.Step();
        Assert.False(Stage.Active("man_button"));

        manager.Resume();
        Assert.False(pause.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(MenuManager.GameIsPaused);
        Stage.Until(() => Stage.Active("man_button"));

        pause.SetActive(true);
        manager.Retry();
        Stage.Step();
        Assert.Equal("Test", ActiveScene);
        // Find returns only active objects, so these nulls hold for anything that the reload
        // removed, the music included.
        Assert.Null(GameObject.Find("man_button"));
        Assert.Null(GameObject.Find("Musique"));
        Assert.Null(GameObject.Find("pause"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(MenuManager.GameIsPaused);
        Assert.Equal(1, Quits(manager.QuitGame));
    }

    [Fact]
    public void Music_survives_a_scene_load_and_is_not_restarted()
    {
        var music = new GameObject("Musique");
        var source = music.AddComponent<AudioSource>();
        var player = music.AddComponent<MusicClass>();
        SceneManager.LoadScene("1_2");
        Stage.Step();
        Assert.Same(music, GameObject.Find("Musique"));

        // Play records the start time, so a second Play would reset the position to 0; a time of
        // at least 1 after a one-second wait shows that PlayMusic left the playing clip alone.
        player.PlayMusic();
        Assert.True(source.isPlaying);
        Stage.Seconds(1);
        player.PlayMusic();
        Assert.True(source.time >= 1f);
        player.StopMusic();
        Assert.False(source.isPlaying);
    }

    [Fact]
    public void Volume_slider_shows_the_level_when_enabled()
    {
        var volume = new GameObject("volume").AddComponent<VolumeManager>();
        var slider = new GameObject("slider");
        // The slider is off before its components are added, so setupVolumeLevel's Awake and
        // OnEnable run only at SetActive(true), after vm and the level are set.
        slider.SetActive(false);
        slider.AddComponent<Slider>();
        slider.AddComponent<setupVolumeLevel>().vm = volume;

        volume.SetLevel(0.25f);
        slider.SetActive(true);

        Assert.Equal(0.25f, AudioListener.volume);
        Assert.Equal(0.25f, slider.GetComponent<Slider>().value);
    }

    [Fact]
    public void Mouse_moves_the_parallax_against_it_and_the_eye_with_it()
    {
        Cursor.lockState = CursorLockMode.Locked;
        var parallax = new GameObject("parallax");
        parallax.AddComponent<RectTransform>().position = new Vector3(10, 20, 0);
        parallax.AddComponent<parallax_mouse>();
        var eye = new GameObject("eye");
        eye.AddComponent<RectTransform>().position = new Vector3(10, 20, 0);
        eye.AddComponent<logo_eye>();
        new GameObject("cursor").AddComponent<Cursor_set>();
        Input.mousePosition = new Vector3(0, 0, 0);

        Stage.Step();

        // On the 1920 by 1080 screen, the mouse at (0, 0) is 960 left of and 540 below the centre.
        // The parallax moves away from it by 960/5760 ≈ 0.167 on x and 540/3240 ≈ 0.167 on y. The
        // eye moves toward it by 0.167 on x and 810/3240 = 0.25 on y.
        Assert.Equal(10f + 960f / 5760f, parallax.transform.position.x, 4);
        Assert.Equal(20f + 540f / 3240f, parallax.transform.position.y, 4);
        Assert.Equal(10f - 960f / 5760f, eye.transform.position.x, 4);
        Assert.Equal(20f - 810f / 3240f, eye.transform.position.y, 4);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
    }

    [Fact]
    public void Sprite_animator_advances_and_loops_or_stops_on_the_last_frame()
    {
        var frames = new[] { new Sprite(), new Sprite(), new Sprite() };
        Image Animated(bool looping)
        {
            var gameObject = new GameObject("sprite");
            var image = gameObject.AddComponent<Image>();
            var animator = gameObject.AddComponent<sprite_animator>();
            animator.looping = looping;
            // frameArray is private and is set by reflection, so renaming that field breaks this
            // test at run time.
            typeof(sprite_animator).GetField("frameArray", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(animator, frames);
            return image;
        }
        var looping = Animated(true);
        var once = Animated(false);

        // After 0.15 s the looping image must show the second frame; after 0.35 s in all it has
        // wrapped to the first, while the other image holds the last.
        Stage.Seconds(0.15f);
        Assert.Same(frames[1], looping.sprite);
        Stage.Seconds(0.2f);
        Assert.Same(frames[0], looping.sprite);
        Assert.Same(frames[2], once.sprite);
    }

    [Fact]
    public void Typewriter_logs_a_missing_Text_or_AudioSource_and_Shaker_returns_the_object()
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            Assert.False(new TypeWriterEffect().WriteText(new GameObject("no text")).MoveNext());
            var silent = new GameObject("no audio");
            silent.AddComponent<Text>().text = "hello";
            Assert.False(new TypeWriterEffect().WriteText(silent).MoveNext());
            Assert.Equal("hello", silent.GetComponent<Text>().text);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("no text n'a pas de composant Text", output.ToString());
        Assert.Contains("no audio n'a pas de composant AudioSource", output.ToString());

        var shaken = new GameObject("shaken");
        shaken.transform.localPosition = new Vector3(1, 2, 3);
        var shake = new Shaker(shaken, 0.5f, 3f).Shake();
        bool moved = false;
        // Shake is stepped by hand as a plain enumerator, with one frame between steps so that
        // game time moves on; it must move the object at least once and leave it exactly where it
        // was.
        while (shake.MoveNext())
        {
            moved |= !shaken.transform.localPosition.Equals(new Vector3(1, 2, 3));
            Stage.Step();
        }
        Assert.True(moved);
        Assert.Equal(new Vector3(1, 2, 3), shaken.transform.localPosition);
    }
}
