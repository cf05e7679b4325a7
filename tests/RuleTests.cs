/*
 * Pins down the rules behind the game's scripts one at a time: countdown text, font and layout
 * scaling against the screen size, level locks, overlapping buttons, gear shifts, steering limits,
 * the goal area, the timer floor and the crash latch. Most cases start a fresh Play and then set
 * script fields or the static Screen size directly, or feed console commands, and read back
 * prints, screen text or fields.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests
{
    [Theory]
    [InlineData(9, "00:09")]
    [InlineData(75, "01:15")]
    [InlineData(600, "10:00")]
    public void CountdownShowsMinutesAndSeconds(int seconds, string shown)
    {
        Assert.Equal(shown, TimerFormat.FormatTime(seconds));
    }

    [Theory]
    [InlineData(720, 22, 33)]
    [InlineData(480, 25, 25)]
    public void FontSizesScaleFromTheReferenceHeight(int height, int size, int scaled)
    {
        // Both rows fit size × height / 480: 22 × 720 / 480 = 33, and at 480 the size stays 25.
        Screen.height = height;
        Assert.Equal(scaled, TimerFormat.getFontSize(size));
        // Screen.height is static, so it is put back to 720 for the tests that follow.
        Screen.height = 720;
    }

    [Fact]
    public void LayoutsKeepTheReferenceAtTheReferenceScreen()
    {
        Play play = new Play("levelMenu");
        Screen.width = 800;
        Screen.height = 480;
        string screen = play.Run("frames 1", "screen");
        Assert.Contains("button 200,240 140x159 Level1Button", screen);
        Assert.Contains("texture 0,0 800x480 level", screen);
        play = new Play("level1");
        Screen.width = 1000;
        Screen.height = 600;
        Assert.Contains("texture 900,350 75x175 forward", play.Run("frames 1", "screen"));
    }

    [Fact]
    public void AnyNonZeroLockKeyOpensALevel()
    {
        Play play = new Play("levelMenu");
        PlayerPrefs.SetInt("LockedLevel3", 7);
        // LockedLevel3 holds 7, not 1, yet the button at 800,450 still loads level3, while 650,450
        // stays silent.
        Assert.Equal("", play.Run("click 650 450"));
        Assert.Equal("load level3 (3)\n", play.Run("click 800 450"));
    }

    [Fact]
    public void TheFirstButtonUnderTheClickTakesIt()
    {
        Play play = new Play("live_manue");
        play.Run("click 1000 500");
        // Where buttons overlap, the click at 320,270 selects level 2 and the one at 640,400 loads
        // levelMenu.
        Assert.Equal("2\nlock\n", play.Run("click 320 270"));
        play = new Play("MainMenu");
        Play.Get<MainMenu>("MainMenu").page1 = true;
        new GameObject("caller").AddComponent<LevelsCaller>();
        Assert.Equal("load levelMenu (7)\n", play.Run("click 640 400"));
    }

    [Theory]
    [InlineData(100f, 0, 1)]
    [InlineData(40f, 2, 0)]
    [InlineData(10f, 2, 2)]
    public void GearsShiftUpDownOrStay(float rpm, int gear, int shifted)
    {
        Play play = new Play("level1");
        dumperscript driver = Play.Get<dumperscript>("truck3");
        // The rows expect, after one frame, 100 rpm to lift gear 0 to 1, 40 rpm to drop gear 2 to
        // 0, and 10 rpm to leave gear 2.
        driver.CurrentGear = gear;
        Play.Get<WheelCollider>("FrontLeftWheel").rpm = rpm;
        Play.Get<WheelCollider>("FrontRightWheel").rpm = rpm;
        play.Run("frames 1");
        Assert.Equal(shifted, driver.CurrentGear);
    }

    [Fact]
    public void TogglingWhileDrivingSwapsDirectionWithABrake()
    {
        Play play = new Play("level1");
        play.Run("touch 0 began 1180 220", "frames 1");
        Assert.Equal(1f, dumperscript.simplevaue);
        play.Run("touch 1 began 1180 400", "frames 1");
        Assert.Equal(-1f, dumperscript.simplevaue);
        Assert.Equal(17f, dumperscript.brakevaue);
    }

    [Fact]
    public void SteeringClampsAndSnapsBackToZero()
    {
        Play play = new Play("level1");
        Play.Get<dumpertuchsteering>("truck3").maximumAngle = 45f;
        Assert.Contains("turned 45", play.Run("touch 0 began 153.6 300", "touch 0 moved 250 217.6", "screen"));
        Assert.Equal(0.45f, dumperscript.xAxis, 4);
        play.Run("touch 0 ended 250 217.6", "frames 6");
        // Six frames after release xAxis is near 0.05; the next frame no longer draws the turn but
        // keeps 0.05, and only one frame later is it exactly 0.
        Assert.Equal(0.05f, dumperscript.xAxis, 3);
        Assert.DoesNotContain("turned", play.Run("frames 1", "screen"));
        Assert.Equal(0.05f, dumperscript.xAxis, 3);
        play.Run("frames 1");
        Assert.Equal(0f, dumperscript.xAxis);
    }

    [Theory]
    [InlineData(3f, 97f, true)]
    [InlineData(-3f, 103f, true)]
    [InlineData(3.01f, 100f, false)]
    [InlineData(0f, 96.9f, false)]
    public void TheGoalIsASquareOfSixOnXAndZ(float x, float z, bool reached)
    {
        Play play = new Play("level1");
        play.Run("move truck3 " + x + " 50 " + z, "frames 1");
        Assert.Equal(reached, Play.Get<dumperscript>("truck3").LevelCheck);
    }

    [Fact]
    public void TheTimerStopsAtZero()
    {
        Play play = new Play("level1");
        // 400 frames outlast the 301 after which LevelTests sees 00:00, and the timer rests at 0
        // rather than going below.
        play.Run("frames 400");
        Assert.Equal(0f, Play.Get<Timer1>("timer").timer);
    }

    [Fact]
    public void CrashesLatchUntilTheLevelStartsAgain()
    {
        Play play = new Play("level1");
        Assert.Equal("crashed....................\n", play.Run("frames 1", "hit truck3 car", "hit truck3 car", "hit truck3 ground"));
        wood_collision.isCrashed = false;
        // Clearing the static isCrashed flag alone does not bring the message back; the
        // pause-and-restart clicks do, after which one car hit prints it again.
        Assert.Equal("", play.Run("hit truck3 car"));
        Assert.Contains("crashed", play.Run("click 1200 60", "click 850 400", "frames 1", "hit truck3 car"));
    }
}
