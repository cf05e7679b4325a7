/*
 * Drives scene level1 through Play, each test starting a fresh Play and feeding it console
 * commands (touches, clicks, held keys, frames, moves, hits), then reading what was printed or the
 * state of components found by name. Several checks read static fields of the scripts, such as
 * dumperscript.simplevaue and xAxis, which outlive a test; the CollectionBehavior attribute in
 * Play.cs turns off parallel runs, so no two tests touch them at once.
 */
using UnityEngine;
using Xunit;

/// <summary>Level play, from the console, in scene level1 (touch y grows upward, click y downward).</summary>
public class LevelTests
{
    /// <summary>
    /// GameObject.Find gives null for an unknown name, so a renamed wheel fails with a null
    /// reference, not an assert.
    /// </summary>
    static WheelCollider Wheel(string name) => Play.Get<WheelCollider>(name);

    [Fact]
    public void DrivingTouchesTorqueBrakesAndSteers()
    {
        Play play = new Play("level1");
        // The touch at 1180,220 prints forward pressed, but the torque is only checked after one
        // frame has run.
        Assert.Contains("forward pressed", play.Run("touch 0 began 1180 220", "screen"));
        play.Run("frames 1");
        Assert.Equal(1f, dumperscript.simplevaue);
        Assert.Equal(50f / 4f, Wheel("FrontRightWheel").motorTorque);
        Assert.Equal(0f, Wheel("BackLeftWheel").motorTorque);
        play.Run("touch 0 ended 1180 220", "frames 1");
        Assert.Equal(0f, dumperscript.simplevaue);
        Assert.Contains("gear forward", play.Run("touch 1 began 1180 400", "frames 3", "screen"));
        play.Run("touch 1 ended 1180 400", "frames 1", "touch 2 began 1000 160", "frames 1");
        Assert.Equal(20f, Wheel("BackRightWheel").brakeTorque);
        play.Run("touch 2 ended 1000 160", "frames 2");
        Assert.Equal(0f, Wheel("BackRightWheel").brakeTorque);
        play.Run("hold space");
        Assert.Equal(20f, Wheel("BackLeftWheel").brakeTorque);
        play.Run("release space");
        Assert.Equal(0f, Wheel("BackLeftWheel").brakeTorque);
        // These values are written straight into the scripts' state instead of coming from input;
        // the checks after hold escape read what the scripts made of them.
        dumperscript.xAxis = 2f;
        Wheel("FrontLeftWheel").rpm = 25f;
        Wheel("FrontRightWheel").rpm = 25f;
        play.Run("hold escape");
        Assert.Equal(20f, Wheel("FrontLeftWheel").steerAngle);
        Assert.Equal(1f + 100f / 300f, Play.Get<AudioSource>("truck3").pitch, 4);
        Assert.True(Play.Get<Rigidbody>("truck3").sleeping);
    }

    [Fact]
    public void SteeringWheelTurnsWithTheTouchAndReturns()
    {
        Play play = new Play("level1");
        // Across these tests xAxis is the shown steering angle divided by 100: 90 gives 0.9 here
        // and 45 gives 0.45 in RuleTests.
        Assert.Contains("steering wheel turned 90", play.Run("touch 0 began 153.6 300", "touch 0 moved 250 217.6", "screen"));
        Assert.Equal(0.9f, dumperscript.xAxis, 4);
        Assert.Contains("turned 23.33", play.Run("touch 0 ended 250 217.6", "frames 10", "screen"));
        play.Run("frames 5");
        Assert.Equal(0f, dumperscript.xAxis);
    }

    [Fact]
    public void PauseStopsTimeAndOffersMenuRestartResume()
    {
        Play play = new Play("level1");
        // One frame runs before the pause click, then 30 paused frames; after resuming the timer
        // still reads 00:09, whereas CountdownRunsOutIntoTheFailPage sees 00:08 after 31 running
        // frames, so the paused frames did not count.
        string paused = play.Run("frames 1", "click 1200 60", "frames 30", "screen");
        Assert.Contains("pause page", paused);
        Assert.DoesNotContain("Time", paused);
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("\"Time : 00:09\"", play.Run("click 640 400", "screen"));
        Assert.Contains("load level1 (1)", play.Run("click 1200 60", "click 850 400"));
        Assert.Contains("load MainMenu (0)", play.Run("click 1200 60", "click 400 400"));
    }

    [Fact]
    public void GoalCompletesTheLevelAndUnlocksTheNext()
    {
        Play play = new Play("level1");
        // The point x 2, z 97.5 lies inside the goal square that RuleTests bounds at x from -3 to
        // 3 and z from 97 to 103.
        string done = play.Run("frames 1", "move truck3 2 1 97.5", "frames 1", "screen", "prefs");
        Assert.Contains("complete page", done);
        Assert.DoesNotContain("Time", done);
        Assert.Contains("level1 = 2\nLockedLevel2 = 2", done);
        Assert.Contains("load level2 (2)", play.Run("click 640 400"));
        play = new Play("level1");
        // Each click below loads level1 again in this same Play, so the truck is moved into the
        // goal anew before the next button is tried.
        play.Run("move truck3 0 1 100", "frames 1");
        Assert.Contains("load level1 (1)", play.Run("click 850 400"));
        play.Run("move truck3 0 1 100", "frames 1");
        Assert.Contains("load MainMenu (0)", play.Run("click 400 400"));
        Assert.Contains("load level2 (2)", play.Run("click 640 400", "click 650 450"));
    }

    [Fact]
    public void CountdownRunsOutIntoTheFailPage()
    {
        Play play = new Play("level1");
        // SpeedIsDistanceOverFrameTime implies 30 frames a second, so 31 frames are just over one
        // second and the 301 frames in all just over ten.
        Assert.Contains("\"Time : 00:08\"", play.Run("frames 31", "screen"));
        string over = play.Run("frames 270", "screen");
        Assert.Contains("\"Time : 00:00\"", over);
        Assert.Contains("fail page", over);
        Assert.True(Timer1.timeout1);
    }

    [Fact]
    public void FailPagePausesAudioHidesControlsAndRetries()
    {
        Play play = new Play("level1");
        string failed = play.Run("frames 1", "hit cargo ground", "frames 2", "screen");
        Assert.Contains("fail page", failed);
        Assert.DoesNotContain("forward", failed);
        Assert.False(Play.Get<AudioSource>("truck3").isPlaying);
        Assert.Contains("load level1 (1)", play.Run("click 700 400"));
        Assert.Contains("\"Time : 00:09\"", play.Run("frames 1", "screen"));
        Assert.Contains("crashed....................", play.Run("hit truck3 car", "frames 1", "screen"));
        Assert.Contains("load MainMenu (0)", play.Run("click 500 400"));
    }

    [Fact]
    public void WheelMeshesFollowTheirCollidersAndLeaveSkidMarks()
    {
        Play play = new Play("level1");
        WheelCollider wheel = Wheel("BackLeftWheel");
        wheel.rpm = 50f;
        wheel.steerAngle = 20f;
        // The hit is set by hand since the stub wheel reports whatever groundHit holds; the
        // expected tilt 50 * 6 / 30 is 50 rpm as 300 degrees a second over one 1/30 s frame, that
        // is 10 degrees.
        wheel.groundHit = new WheelHit { sidewaysSlip = 2.5f, point = new Vector3(1f, 0f, 2f) };
        play.Run("frames 2");
        Transform mesh = GameObject.Find("BackLeftMesh").transform;
        Assert.Equal(0.5f, mesh.position.y, 4);
        Quaternion turned = Quaternion.Euler(50f * 6f / 30f, 20f, 0f);
        Assert.Equal(new[] { turned.x, turned.y, turned.z }, new[] { mesh.rotation.x, mesh.rotation.y, mesh.rotation.z }, (a, b) => System.Math.Abs(a - b) < 1e-5f);
        Assert.Equal(2, GameObject.scene.FindAll(o => o.name == "skidMark(Clone)").Count);
        play.Run("move BackLeftWheel -1 3 -1.5", "frames 1");
        Assert.Equal(2.8f, mesh.position.y, 4);
    }

    [Fact]
    public void WaterShowsOneObject()
    {
        Play play = new Play("level1");
        Renderer near = Play.Get<Renderer>("nearWater"), far = Play.Get<Renderer>("farWater");
        Assert.True(far.enabled && !near.enabled);
        play.Run("enter water");
        Assert.True(near.enabled && !far.enabled);
        play.Run("exit water");
        Assert.True(far.enabled && !near.enabled);
    }

    [Fact]
    public void SpeedIsDistanceOverFrameTime()
    {
        Play play = new Play("level1");
        play.Run("frames 1", "move truck3 0 1 2", "frames 1");
        // A move of 2 units between two frames, times 30 frames a second, gives 60.
        Assert.Equal(2f * 30f, Play.Get<speedcheck>("truck3").velocity, 2);
    }

    [Fact]
    public void CubeMovesForEachHeldKey()
    {
        Play play = new Play("level1");
        play.Run("hold w", "hold a", "release w", "hold space", "release a", "release space");
        Assert.Equal(new Vector3(5f - 9f, 0.5f + 6f, 5f + 6f).ToString(), GameObject.Find("cube").transform.position.ToString());
    }
}
