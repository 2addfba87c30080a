/*
 * Plays each sequence script from its Start to the scene it loads next, with the test acting as
 * the player and as the scene's other parts. Stage.Sequence builds the named objects switched off
 * and the extra names switched on, and Transition and Trigger then give the animators and buttons
 * what the sequence needs. Click, Press, Reach and Deactivate each wait until their object shows,
 * and Until(scene) throws after 36,000 frames. Typed is true once an object's Text holds its own
 * name followed by an empty colour tag.
 */
using System;
using Kino;
using UnityEngine;
using Xunit;

// Each sequence played from its Start to the scene it asks for next, the test acting as the player
// and as the scene's parts that are not in this code.
public class SequenceTests : SceneTest
{
    /// <summary>
    /// Only an object built as "Main Camera" gets the AnalogGlitch, added switched off, so any test
    /// that reads this must build that name.
    /// </summary>
    static bool Glitching => Stage.Get("Main Camera").GetComponent<AnalogGlitch>().enabled;

    [Fact]
    public void Intro_shows_the_views_and_the_16_heads_then_the_menu()
    {
        // Called without Main's LoadScene(0), so the intro runs from the empty Test scene and
        // returns once Menu is active.
        var heads = Program.Intro();

        Assert.Equal("Menu", ActiveScene);
        // Intro creates the 16 heads switched off, so this shows that the sequence switched every
        // one of them on.
        Assert.All(heads, head => Assert.True(head.activeSelf));
        Assert.False(Stage.Active("View 1"));
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void Sequence_1_1_opens_the_door_after_trigger_2()
    {
        Program.Scene_1_1();

        Assert.Equal("1_2", ActiveScene);
        Assert.True(Stage.Typed("notwelcome"));
        Assert.True(Stage.Typed("lock_text"));
        Assert.False(Stage.Active("door_big"));
        // Musique is built active and Find skips inactive objects, so this shows that it is on and
        // survived the load of 1_2.
        Assert.NotNull(GameObject.Find("Musique"));
    }

    [Fact]
    public void Sequence_1_2_waits_for_five_pieces_on_the_hanoi_target()
    {
        Stage.Sequence<Sequence_1_2>(new[] { "handle", "Environement", "HanoiGame" });
        var target = new GameObject("target").transform;
        // HanoiGame stays off until the sequence shows it, so HanoiManager's Awake and OnEnable
        // wait until then.
        Stage.Get("HanoiGame").AddComponent<HanoiManager>().target = target;
        Stage.Reach("handle", "Positioning");
        Stage.Until(() => Stage.Active("HanoiGame"));
        // Four pieces under the target give it a childCount of 4; three seconds later, trigger 3
        // must still be unset.
        for (int i = 0; i < 4; i++) new GameObject("piece").transform.SetParent(target);
        Stage.Seconds(3);
        Assert.NotEqual(3, Sequencer.triggerID);

        // The fifth piece is the one that must set trigger 3 and lead on to 1_3.
        new GameObject("piece").transform.SetParent(target);
        Stage.Until("1_3");

        Assert.Equal(3, Sequencer.triggerID);
        Assert.Equal(new Vector3(), Stage.Get("Environement").transform.localPosition);
    }

    [Fact]
    public void Sequence_1_3_opens_the_door_on_trigger_8_and_leaves_on_trigger_9()
    {
        Stage.Sequence<Sequence_1_3>(new[] { "door", "door_squeak", "brain", "button_brain", "hider" }, "latch", "lock");
        // An Open trigger on the door reaches Opened only through this entry, because a missing
        // key leaves the animator's state as it was.
        Stage.Transition("door", "Open", "Opened");
        Stage.Trigger("lock", 8);
        Stage.Trigger("button_brain", 9);
        Stage.Reach("door", "Closed");
        Stage.Press("lock");
        Stage.Press("button_brain");
        Stage.Until("1_maze");

        Assert.False(Stage.Active("latch"));
        Assert.False(Stage.Active("lock"));
        Assert.True(Stage.Get("door").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Opened"));
        Assert.True(Stage.Active("brain"));
    }

    [Fact]
    public void Sequence_1_maze_reveals_a_word_for_each_hit_then_glitches()
    {
        Stage.Sequence<Sequence_1_maze>(new[] { "txt_you", "txt_are", "txt_are2", "txt_are3", "txt_worth", "txt_full", "white" },
            "textHit1", "textHit2", "textHit3", "target", "eye", "Main Camera");
        // Switching a hit text off acts as the player's hit. Each hit must reveal one more word,
        // so txt_are is still off after the first.
        Stage.Deactivate("textHit1");
        Stage.Until(() => Stage.Typed("txt_you"));
        Assert.False(Stage.Active("txt_are"));
        Stage.Deactivate("textHit2");
        Stage.Until(() => Stage.Typed("txt_are"));
        Stage.Deactivate("textHit3");
        Stage.Until(() => Stage.Typed("txt_worth"));
        Stage.Deactivate("target");
        Stage.Until("1_5");

        Assert.True(Stage.Typed("txt_full"));
        Assert.True(Glitching);
        Assert.True(Stage.Active("white"));
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Sequence_1_5_answers_the_ignore_choice_then_waits_on_three_eyes(bool ignore)
    {
        Stage.Sequence<Sequence_1_5>(new[] { "brain", "dialog_box", "looking_text", "ignore_text", "communicate_text", "dialog_box2", "stop_text",
            "worth_text", "eye1", "eye2", "eye3", "dialog_box3", "dive_text", "yes_text" });
        // Both choices carry trigger 1, so the Trigger value alone does not tell them apart. In
        // the communicate case, ignore_text is switched off before communicate_text is pressed.
        Stage.Trigger("ignore_text", 1);
        Stage.Trigger("communicate_text", 1);
        if (ignore) Stage.Press("ignore_text");
        else
        {
            Stage.Deactivate("ignore_text");
            Stage.Press("communicate_text");
        }
        foreach (var eye in new[] { "eye1", "eye2", "eye3" })
        {
            // Each eye is clicked once it shows, and the third dialog box is closed after it has
            // shown for 4 s, as the player would close it.
            Stage.Click(eye);
            Stage.Deactivate("dialog_box3", 4f);
        }
        Stage.Until("1_eye");

        // stop_text and worth_text are typed only on the ignore branch, and yes_text on both.
        Assert.Equal(ignore, Stage.Typed("stop_text"));
        Assert.Equal(ignore, Stage.Typed("worth_text"));
        Assert.True(Stage.Typed("yes_text"));
    }

    [Fact]
    public void Sequence_1_7_destroys_the_music_after_the_yes()
    {
        Stage.Sequence<Sequence_1_7>(new[] { "dive_text", "yes_text", "dialog_box", "mind_text" }, "head", "Musique", "Main Camera");
        Stage.Click("yes_text");
        Stage.Until("2_1");

        // Musique was built active, so a null here means that the sequence destroyed it or
        // switched it off.
        Assert.Null(GameObject.Find("Musique"));
        Assert.False(Stage.Active("head"));
        Assert.True(Stage.Typed("mind_text"));
        // The glitch is built off, and this requires the sequence to end with it off.
        Assert.False(Glitching);
    }

    [Fact]
    public void Sequence_2_1_turns_the_music_on_and_zooms_the_drawer()
    {
        // Musique is built off here, and Find skips inactive objects, so the Same check below
        // shows that the sequence switched this very object on.
        Stage.Sequence<Sequence_2_1>(new[] { "Musique", "drawer", "drawer_cover", "picsmall", "hider2", "hider" }, "drawer_button");
        Stage.Transition("drawer", "zoomer", "drawer_zoomed");
        Stage.Click("drawer_button");
        Stage.Click("picsmall");
        Stage.Until("2_case");

        Assert.Same(Stage.Get("Musique"), GameObject.Find("Musique"));
        Assert.False(Stage.Active("drawer_button"));
    }

    [Fact]
    public void Sequence_2_case_waits_for_the_puzzle_then_locks_the_cursor()
    {
        Stage.Sequence<Sequence_2_case>(new string[0], "winchecker", "Main Camera");
        // Five seconds with winchecker still on must not change the scene; switching it off below
        // acts as the solved puzzle.
        Stage.Seconds(5);
        Assert.Equal("Test", ActiveScene);

        Stage.Deactivate("winchecker");
        Stage.Until("2_2");

        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(Glitching);
    }

    [Fact]
    public void Sequence_2_2_plays_the_note_and_the_maniac()
    {
        Stage.Sequence<Sequence_2_2>(new[] { "hider", "picsmall2", "drawer", "drawer_cover", "notesmall", "notebig", "notwelcome", "maniac",
            "maniac_button", "dialog_box", "text1", "text2", "hider2" }, "Main Camera");
        // These entries give the picsmall2 and maniac triggers a state to reach; the mouth state
        // is checked after the scene ends.
        Stage.Transition("picsmall2", "moveleft", "picsmall2_moved");
        Stage.Transition("maniac", "open", "maniac_opened");
        Stage.Transition("maniac", "mouth", "maniac_mouthed");
        Stage.Reach("notesmall", "notemall_moved");
        Stage.Click("notesmall");
        Stage.Click("notebig");
        Stage.Reach("maniac", "maniac_appeared");
        Stage.Click("maniac_button");
        Stage.Click("text2");
        Stage.Until("2_memory");

        Assert.True(Stage.Typed("notwelcome"));
        Assert.True(Stage.Typed("text1"));
        Assert.True(Stage.Get("maniac").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("maniac_mouthed"));
        Assert.True(Stage.Active("hider2"));
    }

    [Fact]
    public void Sequence_2_3_closes_the_red_eyes_then_types_the_confused_lines()
    {
        Stage.Sequence<Sequence_2_3>(new[] { "maniac", "dialog_box", "text1", "hider", "redeyes", "redeyes_button", "text", "confuse1",
            "confuse2", "confuse3" }, "Main Camera");
        Stage.Transition("redeyes", "close", "redeyes_closed");
        Stage.Transition("redeyes", "disappear", "redeyes_disappeared");
        Stage.Reach("redeyes", "redeyes_opened");
        Stage.Click("redeyes_button");
        Stage.Until("2_puzzle");

        Assert.True(Stage.Typed("text1"));
        Assert.True(Stage.Typed("confuse3"));
        Assert.False(Stage.Active("confuse3"));
        Assert.False(Stage.Active("redeyes"));
        Assert.False(Glitching);
    }

    [Fact]
    public void Sequence_3_0_destroys_the_music()
    {
        Stage.Sequence<Sequence_3_0>(new string[0], "Musique");
        Stage.Until("3_1");

        Assert.Null(GameObject.Find("Musique"));
    }

    [Fact]
    public void Sequence_3_2_hides_the_scene_after_the_man_is_clicked()
    {
        Stage.Sequence<Sequence_3_2>(new[] { "man_button", "hider2" });
        Stage.Click("man_button");
        Stage.Until("3_picross");

        Assert.False(Stage.Active("man_button"));
        Assert.True(Stage.Active("hider2"));
    }

    [Fact]
    public void Sequence_3_3_switches_the_room_under_the_glitch()
    {
        Stage.Sequence<Sequence_3_3>(new[] { "shower", "redeyes", "awake", "door_button", "door_button2" }, "room", "shadowman", "Main Camera");
        Stage.Reach("redeyes", "redeyes_opened");
        Stage.Click("door_button");
        Stage.Click("door_button2");
        Stage.Until("3_maths");

        Assert.True(Stage.Typed("awake"));
        Assert.False(Stage.Active("awake"));
        Assert.False(Stage.Active("shadowman"));
        Assert.False(Stage.Active("room"));
        Assert.True(Glitching);
    }

    [Fact]
    public void Sequence_3_4_goes_through_the_corridor_to_the_drawer()
    {
        Stage.Sequence<Sequence_3_4>(new[] { "shower", "door", "door_squeak", "door_button", "the", "hider", "shower2", "corridor", "soundbiant",
            "knock", "knock2", "hider2", "drawer", "endbutton" }, "pill_button", "Musique");
        Stage.Transition("door", "Open", "Opened");
        Stage.Click("door_button");
        // Waits until Find no longer sees the music before the pill is clicked.
        Stage.Until(() => GameObject.Find("Musique") == null);
        Stage.Click("pill_button");
        Stage.Click("endbutton");
        Stage.Until("3_dominos");

        Assert.False(Stage.Active("pill_button"));
        Assert.False(Stage.Active("corridor"));
        Assert.True(Stage.Active("drawer"));
    }

    [Fact]
    public void Sequencer_3_5_builds_up_the_glitch_then_quits()
    {
        // Sequencer_3_5's fields are assigned by hand after Stage.Sequence and before any frame
        // has run.
        var sequence = Stage.Sequence<Sequencer_3_5>(new[] { "hider", "drawer", "text", "text1", "text2" }, "winchecker", "baby", "Main Camera");
        sequence.ag = Stage.Get("Main Camera").GetComponent<AnalogGlitch>();
        sequence.ag.enabled = true;
        sequence.audioSource1 = Stage.Get("text").GetComponent<AudioSource>();
        sequence.audioSource2 = Stage.Get("drawer").GetComponent<AudioSource>();
        sequence.baby = Stage.Get("baby");
        int quits = 0;
        // Counts Application.quitting raises; the handler is removed in finally, so a failed
        // assert leaves no handler behind.
        Action quit = () => quits++;
        Application.quitting += quit;
        try
        {
            // Thirty-two calls keep the baby shown, and the thirty-third hides it.
            for (int i = 0; i < 32; i++) sequence.AddCount();
            Assert.True(Stage.Active("baby"));
            sequence.AddCount();
            Assert.False(Stage.Active("baby"));
            // After 33 calls, the expected pitch and scan-line jitter sum to 1 and the colour
            // drift is 33/32. Those values are exact in binary, while 0.309375 (99/320) is not, so
            // it is compared to four places.
            Assert.Equal(0.2265625f, sequence.audioSource1.pitch);
            Assert.Equal(0.2265625f, sequence.audioSource2.pitch);
            Assert.Equal(0.7734375f, sequence.ag.scanLineJitter);
            Assert.Equal(0.309375f, sequence.ag.verticalJump, 4);
            Assert.Equal(0.309375f, sequence.ag.horizontalShake, 4);
            Assert.Equal(1.03125f, sequence.ag.colorDrift);

            Stage.Deactivate("winchecker");
            // The sequence ends by quitting rather than by loading a scene, so the wait is on the
            // quit count.
            Stage.Until(() => quits == 1);
        }
        finally
        {
            Application.quitting -= quit;
        }
        Assert.True(Stage.Typed("text2"));
        Assert.False(Stage.Active("text2"));
        Assert.False(Glitching);
    }
}
