/*
 * Drives the MainMenu, levelMenu, live_manue and Myscrpt scenes through Play with clicks, held
 * keys, scrolls and frames, checking printed lines such as opened URLs, quit and scene loads, and
 * the text of the drawn screen. Where no click reaches a state, tests set the menus' public fields
 * directly, and LevelsCaller stands in to draw MainMenu's level pages.
 */
using UnityEngine;
using Xunit;

/// <summary>Nothing in the game calls MainMenu.levels(); this caller's OnGUI draws it.</summary>
class LevelsCaller : MonoBehaviour
{
    public void OnGUI() => Play.Get<MainMenu>("MainMenu").levels();
}

/// <summary>The menus, played from the console.</summary>
public class MenuTests
{
    [Fact]
    public void MainMenuPlaysLinksMutesAndAsksBeforeQuitting()
    {
        Play play = new Play("MainMenu");
        string links = play.Run("click 400 400", "click 850 400");
        Assert.Matches("open URL https://.*\nopen URL market://", links);
        Assert.Contains("unmute", play.Run("click 1140 120", "screen"));
        Assert.Equal(0f, AudioListener.volume);
        play.Run("click 1140 120");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Contains("quit page", play.Run("hold escape", "release escape", "screen"));
        Assert.Contains("main page", play.Run("click 760 400", "screen"));
        Assert.Equal("quit\n", play.Run("hold escape", "click 500 400"));
        Assert.Contains("load levelMenu (7)", new Play("MainMenu").Run("click 640 400"));
    }

    [Fact]
    public void MainMenuLevelPagesLoadTheirLevels()
    {
        Play play = new Play("MainMenu");
        MainMenu menu = Play.Get<MainMenu>("MainMenu");
        menu.enabled = false;
        menu.page1 = true;
        new GameObject("caller").AddComponent<LevelsCaller>();
        // With page1 set, clicks at 1230,360 and 50,360 step the level pages forward to level6 and
        // back to caption1, and 1000,400 then loads level3.
        string page2 = play.Run("click 1230 360", "screen");
        Assert.Contains("level6", page2);
        Assert.DoesNotContain("caption1", page2);
        Assert.Contains("caption1", play.Run("click 50 360", "screen"));
        Assert.Contains("load level3 (3)", play.Run("click 1000 400"));
    }

    [Fact]
    public void LevelPickerOpensUnlockedLevelsAndPages()
    {
        Play play = new Play("levelMenu");
        // A click at 650,450 prints nothing, and the level1 button sets timeScale back to 1 even
        // though the test left it at 0.
        Assert.Equal("", play.Run("click 650 450"));
        Time.timeScale = 0f;
        Assert.Equal("load level1 (1)\n", play.Run("click 400 450"));
        Assert.Equal(1f, Time.timeScale);
        play = new Play("levelMenu");
        Assert.Contains("level5", play.Run("click 1080 500", "screen"));
        Assert.Contains("level2", play.Run("click 190 500", "screen"));
        Assert.Contains("load MainMenu (0)", play.Run("click 80 120"));
        Assert.Contains("load MainMenu (0)", new Play("levelMenu").Run("hold escape"));
    }

    [Fact]
    public void LiveMenuSelectsAndPlaysOnlyOpenLevels()
    {
        Play play = new Play("live_manue");
        string main = play.Run("frames 1", "screen");
        Assert.Contains("startStyle", main);
        Assert.DoesNotContain("soundoff", main);
        Assert.Contains("open URL https://", play.Run("click 150 550"));
        string list = play.Run("click 1000 500", "screen");
        Assert.Contains("preview 1", list);
        Assert.DoesNotContain("\"Level 5\"", list);
        Assert.Contains("\"Level 5\"", play.Run("scroll 150 300 300", "screen"));
        // The scroll of 300 brings level 5 into view; selecting it prints its number and lock, the
        // preview drops to 0, and the start button at 1000,500 loads nothing until the scroll is
        // undone and the open level1 chosen.
        Assert.Equal("5\nlock\n", play.Run("click 150 200"));
        Assert.Contains("preview 0", play.Run("screen"));
        Assert.DoesNotContain("load", play.Run("click 1000 500"));
        play.Run("scroll 150 300 -300");
        Assert.Equal("1\nunlock\n", play.Run("click 150 200"));
        Assert.EndsWith("not locked\nload level1 (1)\n", play.Run("click 1000 500"));
    }

    [Fact]
    public void LiveMenuDialogHelpAndSound()
    {
        Play play = new Play("live_manue");
        play.Run("click 1000 500", "click 50 660");
        Assert.Contains("startStyle", play.Run("screen"));
        Assert.Contains("dialog_frame", play.Run("hold escape", "screen"));
        Assert.Contains("startStyle", play.Run("click 850 480", "screen"));
        Assert.Equal("quit\n", play.Run("hold escape", "click 400 480"));
        live_manue menu = Play.Get<live_manue>("live_manue");
        // The help dialog is opened by setting these public fields rather than by a click.
        menu.Isdialog = false;
        menu.helpdialog = true;
        Assert.Contains("Help", play.Run("frames 1", "screen"));
        play.Run("click 1200 50");
        Assert.False(menu.helpdialog);
        // IsSound is cleared by hand so that the click at 1140,50 can be seen to turn sound back
        // on and start the menu's AudioSource.
        menu.IsSound = false;
        play.Run("click 1140 50");
        Assert.True(menu.IsSound);
        Assert.True(menu.audio.isPlaying);
    }

    [Fact]
    public void DebugMenuLogs()
    {
        Play play = new Play("Myscrpt");
        Assert.Contains("box 10,20 100x45 box \"Menu\"", play.Run("frames 1", "screen"));
        Assert.Equal("Hello world\n", play.Run("click 150 90"));
    }
}
