/*
 * Drives each menu script directly, as the player would, by setting the click and key and sending
 * its messages, then checks the lines written to the console and the scene requested. The
 * constructor resets shared static state and points saved prefs at a new empty temporary file, so
 * no test sees another's progress.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests, which share the stand-in's static state, never run in parallel.
public class MenuTests
{
    readonly StringWriter output = new();

    public MenuTests()
    {
        Console.SetOut(output);
        PlayerPrefs.path = Path.GetTempFileName();
        Screen.width = 1280;
        Screen.height = 800;
        Application.quit = false;
    }

    /// <summary>
    /// Unlike the player's Open, runs no frame here, so Main and Start alone take effect.
    /// </summary>
    static T Open<T>() where T : MonoBehaviour, new()
    {
        var script = new T();
        script.SendMessage("Main");
        script.SendMessage("Start");
        return script;
    }

    // One frame, as the player runs it: returns what was drawn and the scene asked for.
    (string drawn, string loaded) Frame(MonoBehaviour script, float x = -1, float y = -1, KeyCode key = KeyCode.None)
    {
        GUI.click = x < 0 ? null : new Vector3(x, y, 0);
        Input.key = key;
        Application.requestedLevel = null;
        // Cleared so the result holds only this frame's drawing.
        output.GetStringBuilder().Clear();
        script.SendMessage("Update");
        script.SendMessage("OnGUI");
        return (output.ToString(), Application.requestedLevel);
    }

    [Fact]
    public void MainMenuButtonsLeadToTheirScenes()
    {
        var menu = Open<MainMenu>();
        Assert.Equal("01", Frame(menu, 500, 330).loaded);
        Assert.Equal("Load Levels", Frame(menu, 500, 430).loaded);
        Assert.Equal("AboutUS", Frame(menu, 500, 530).loaded);
        // At x 700 nothing is hit, so no scene is asked for.
        Assert.Null(Frame(menu, 700, 330).loaded);
        Assert.False(Application.quit);
        Frame(menu, 500, 630);
        Assert.True(Application.quit);
    }

    [Fact]
    public void LevelGridFollowsSavedProgress()
    {
        File.WriteAllText(PlayerPrefs.path, "SavedLevel1=1\nSavedLevel2=0\nSavedLevel4=2\nSavedLevel9=1\n");
        var grid = Open<MenuLevelLock>();
        var (drawn, loaded) = Frame(grid, 250, 300);
        Assert.Equal("01", loaded);
        Assert.Contains("Button 450,250 128x128 \"02\"", drawn);
        Assert.Contains("Button 700,250 128x128 \"\"", drawn);
        Assert.Contains("Button 950,250 128x128 \"\"", drawn);
        Assert.DoesNotContain("Button 200,450", drawn);
        Assert.Equal("02", Frame(grid, 500, 300).loaded);
        Assert.Null(Frame(grid, 750, 300).loaded);
        Assert.Equal("010", Frame(grid, 500, 700).loaded);
        Assert.Equal("Main_Menu", Frame(grid, key: KeyCode.Escape).loaded);
    }

    [Fact]
    public void AboutPageShowsItsLabelsAndEscapeGoesBack()
    {
        var about = Open<About_Us>();
        var (drawn, loaded) = Frame(about);
        // Splitting on "Label " yields one more piece than there are labels, hence the minus one.
        Assert.Equal(3, drawn.Split("Label ").Length - 1);
        Assert.Null(loaded);
        Assert.Equal("Main_Menu", Frame(about, key: KeyCode.Escape).loaded);
    }

    [Fact]
    public void DeleteAllPrefsLocksTheGridAgain()
    {
        File.WriteAllText(PlayerPrefs.path, "SavedLevel1=1\n");
        // Opening alone, with no frame, must already clear the saved progress for the new grid to
        // draw the second button blank.
        Open<DeleteAllPrefs>();
        Assert.Contains("Button 450,250 128x128 \"\"", Frame(Open<MenuLevelLock>()).drawn);
    }

    [Fact]
    public void ClicksLandOnTheScaledLayout()
    {
        Screen.width = 1920;
        Screen.height = 1080;
        var menu = Open<MainMenu>();
        // The grid's 128x128 buttons come out 192x172.8 here, a stretch of 1920/1280 = 1.5 across
        // and 1080/800 = 1.35 down, so this click maps back to about 533,333 in layout pixels
        // while 500,330 maps to about 333,244 and misses Play.
        var (drawn, loaded) = Frame(menu, 800, 450);
        Assert.Contains("Button 600,405 375x81 \"Play\"", drawn);
        Assert.Equal("01", loaded);
        Assert.Null(Frame(menu, 500, 330).loaded);
        Assert.Contains("Button 300,337.5 192x172.8 \"01\"", Frame(Open<MenuLevelLock>()).drawn);
        Assert.Contains("Label 525,135 1017x130.95 \" EvteVik\"", Frame(Open<About_Us>()).drawn);
    }
}
