using System;
using Kino;
using UnityEngine;
using Xunit;

// Each sequence played from its Start to the scene it asks for next, the test acting as the player
// and as the scene's parts that are not in this code.
public class SequenceTests : SceneTest
{
    static bool Glitching => Stage.Get("Main Camera").GetComponent<AnalogGlitch>().enabled;

    [Fact]
    public void Intro_shows_the_views_and_the_16_heads_then_the_menu()
    {
        var heads = Program.Intro();

        Assert.Equal("Menu", ActiveScene);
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
        Assert.NotNull(GameObject.Find("Musique"));
    }
}
