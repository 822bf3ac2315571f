/*
 * Drives the host with space-separated commands and checks both the printed output and the shared
 * static state. The constructor resets every static the scripts share and sends Console output to
 * a buffer before building the Host, which loads Menu. Saved progress is set before the command
 * that loads the scene under test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static state (PlayerPrefs, time scale, sound pause, the chosen world).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The jobs of ../shared/JOBS.md, run through the example's host as typed commands.</summary>
public class JobTests
{
    readonly StringWriter output = new StringWriter();
    readonly Host host;

    /// <summary>
    /// Each test gets its own instance, so this reset runs before every test. The output is
    /// redirected before the Host is built so that Menu's start-up output is captured too.
    /// </summary>
    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
        Application.quitting = false;
        WorldUnlock.num = 1;
        Console.SetOut(output);
        host = new Host();
    }

    /// <summary>Runs the commands and returns what the last one printed.</summary>
    string Run(string commands)
    {
        foreach (var command in commands.Split(' '))
        {
            // The buffer is cleared before each command, so only the last command's output is
            // returned; for a click that covers both of its frames.
            output.GetStringBuilder().Clear();
            host.Run(command);
        }
        return output.ToString();
    }

    /// <summary>
    /// This throws if no active object has that name.
    /// </summary>
    static GUITexture Gui(string name) => (GUITexture)GameObject.Find(name).GetComponent(nameof(GUITexture));

    /// <summary>
    /// Each row gives the setup commands, the button to click, and the scene it should load. The
    /// GUITexture is fetched before the click because the object may leave the scene.
    /// </summary>
    [Theory]
    [InlineData("", "Play", "WorldSelection")]
    [InlineData("", "Credits", "Credits")]
    [InlineData("", "More", "Menu")]
    [InlineData("Play", "Back", "Menu")]
    [InlineData("Play World1", "Back", "WorldSelection")]
    [InlineData("Play World1 Level1 Pause", "Home", "Menu")]
    public void Button_SoundsShowsPressedThenNormalTextureAndLoadsItsScene(string setup, string button, string scene)
    {
        if (setup != "")
            Run(setup);
        var gui = Gui(button);
        var printed = Run(button);
        Assert.Contains("sound: click", printed);
        Assert.Contains(button + "=" + button.ToLowerInvariant() + "_pressed", printed);
        Assert.Equal(button.ToLowerInvariant(), gui.texture.name);
        Assert.Equal(scene, Application.loadedLevelName);
        // Home from a paused level, where the time scale is 0, must restore it to 1 as well.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Escape_Quits()
    {
        Run("escape");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void Rate_OpensStorePage() =>
        Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.puzzlegame", Run("Rate"));

    /// <summary>
    /// AudioListener.pause is static, so mute survives scene changes: clicking Play prints no
    /// sound, and the rebuilt menu shows MUTE again.
    /// </summary>
    [Fact]
    public void Sound_MutesAndUnmutes_AndMenuStartsMutedWhileOff()
    {
        Run("Sound");
        Assert.True(AudioListener.pause);
        Assert.Equal("MUTE", Gui("Sound").texture.name);
        Assert.DoesNotContain("sound:", Run("Play"));
        Run("Back");
        Assert.Equal("MUTE", Gui("Sound").texture.name);
        Run("Sound");
        Assert.False(AudioListener.pause);
        Assert.Equal("SPEAKER", Gui("Sound").texture.name);
    }

    /// <summary>
    /// A saved "world" of n opens worlds 1 to n+1; here 1 opens two worlds.
    /// </summary>
    [Fact]
    public void WorldSelection_ShowsSavedWorldsOpen()
    {
        PlayerPrefs.SetInt("world", 1);
        Assert.Contains("World1=world1 World2=world2 World3=world3_locked", Run("Play"));
    }

    [Fact]
    public void OpenWorld_IsChosenAndLoadsLevelSelection()
    {
        PlayerPrefs.SetInt("world", 1);
        Run("Play World2");
        Assert.Equal(2, WorldUnlock.num);
        Assert.Equal("LevelSelection", Application.loadedLevelName);
    }

    /// <summary>
    /// A saved "w2" of 2 opens levels 1 to 3 of world 2.
    /// </summary>
    [Fact]
    public void LevelSelection_ShowsSavedLevelsOfTheWorldOpen()
    {
        PlayerPrefs.SetInt("world", 1);
        PlayerPrefs.SetInt("w2", 2);
        Assert.Contains("Level3=level3 Level4=locked", Run("Play World2"));
    }

    [Fact]
    public void OpenLevel_LoadsItsSceneAndShowsAd()
    {
        PlayerPrefs.SetInt("world", 1);
        PlayerPrefs.SetInt("w2", 1);
        Assert.Contains("interstitial ad shown", Run("Play World2 Level2"));
        Assert.Equal("w22", Application.loadedLevelName);
    }

    /// <summary>
    /// With no saved progress only World1 and Level1 are open; a locked click loads nothing, shows
    /// no ad and leaves the chosen world at 1.
    /// </summary>
    [Theory]
    [InlineData("Play", "World2", "WorldSelection")]
    [InlineData("Play World1", "Level2", "LevelSelection")]
    public void LockedButton_DoesNothing(string setup, string button, string scene)
    {
        Run(setup);
        Assert.DoesNotContain("interstitial", Run(button));
        Assert.Equal(scene, Application.loadedLevelName);
        Assert.Equal(1, WorldUnlock.num);
    }

    /// <summary>
    /// Progress is preset so the level is just reachable. Completing it saves the level, and
    /// "world" rises only after level 10 of worlds 1 and 2; world 3 never raises it past 2.
    /// </summary>
    [Theory]
    [InlineData(1, 3, 0)]
    [InlineData(1, 10, 1)]
    [InlineData(2, 10, 2)]
    [InlineData(3, 10, 2)]
    public void Complete_SavesLevelAndOpensNextWorldOnlyAfterLevel10OfWorlds1And2(int world, int level, int savedWorld)
    {
        PlayerPrefs.SetInt("world", world - 1);
        PlayerPrefs.SetInt("w" + world, level - 1);
        Run("Play World" + world + " Level" + level + " complete");
        Assert.Equal(level, PlayerPrefs.GetInt("w" + world));
        Assert.Equal(savedWorld, PlayerPrefs.GetInt("world"));
    }

    /// <summary>
    /// Completing an earlier level never lowers the saved progress.
    /// </summary>
    [Theory]
    [InlineData(3)]
    [InlineData(10)]
    public void Complete_ReplayingAnEarlierLevelKeepsHigherProgress(int level)
    {
        PlayerPrefs.SetInt("world", 2);
        PlayerPrefs.SetInt("w1", 10);
        Run("Play World1 Level" + level + " complete");
        Assert.Equal(10, PlayerPrefs.GetInt("w1"));
        Assert.Equal(2, PlayerPrefs.GetInt("world"));
    }

    [Fact]
    public void Next_LoadsFollowingLevelAndShowsAd()
    {
        Assert.Contains("interstitial ad shown", Run("Play World1 Level1 complete Next"));
        Assert.Equal("w12", Application.loadedLevelName);
    }

    /// <summary>
    /// The output is from the reload frame, so it shows time restored and the pause menu hidden
    /// again.
    /// </summary>
    [Fact]
    public void ReplayAfterPause_ReloadsLevelAtTimeScale1AndShowsAd()
    {
        var printed = Run("Play World1 Level1 Pause Replay");
        Assert.Contains("interstitial ad shown", printed);
        Assert.Contains("scene=w11 timeScale=1", printed);
        Assert.Contains("PauseMenu=pausemenu(hidden)", printed);
    }

    [Fact]
    public void Pause_StopsTimeAndShowsMenu()
    {
        // The pause menu prints without "(hidden)", just before the Pause button.
        Assert.Contains("PauseMenu=pausemenu Pause", Run("Play World1 Level1 Pause"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Resume_RestartsTimeAndHidesMenu()
    {
        Assert.Contains("PauseMenu=pausemenu(hidden)", Run("Play World1 Level1 Pause Resume"));
        Assert.Equal(1, Time.timeScale);
    }
}
