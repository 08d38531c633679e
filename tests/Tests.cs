/*
 * Checks the game by loading a scene through Engine, stepping 1/60 s frames with keys pressed on
 * chosen frames, and asserting on scene names, labels, positions and counts. Each test begins with
 * Engine.Load, which drops every object not marked kept. Helpers find objects by hierarchy path,
 * or drop a scripted body onto one to set off its collision.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the engine's state is static.
public class Tests
{
    public Tests() => Game.Scenes();

    /// <summary>
    /// Plays frames × times frames and presses the key on the first frame of each run of frames, so
    /// Play(60, "z", 10) presses z ten times, one second apart.
    /// </summary>
    static void Play(int frames, string key = null, int times = 1)
    {
        for (int frame = 0; frame < frames * times; frame++)
        {
            Engine.Frame(1 / 60f, frame % frames == 0 ? key : null);
        }
    }

    static string Label(string name) => GameObject.Find("GameController/Canvas/" + name).GetComponent<Text>().text;
    static Transform Find(string name) => GameObject.Find(name).transform;

    /// <summary>
    /// The Rigidbody lets Engine count a touch, and standing on the named object puts the new body
    /// inside the one-unit box.
    /// </summary>
    static GameObject Drop<T>(string at) where T : Component, new()
    {
        GameObject o = new GameObject("Stray");
        o.AddComponent<Rigidbody>();
        o.AddComponent<T>();
        o.transform.position = Find(at).position;
        return o;
    }

    [Fact]
    public void OnlySpaceLeavesTheTitle()
    {
        Engine.Load("title");
        Play(1, "z");
        Assert.Equal("title", Engine.scene);
        Play(1, "space");
        Assert.Equal("ballgame", Engine.scene);
    }

    [Fact]
    public void ZFiresTenBallsFromTheMuzzleAlongTheCannon()
    {
        Engine.Load("ballgame");
        Find("Cannon").Rotate(new Vector3(0, 90, 0));
        Play(1, "z");
        Vector3 ball = Find("Ball").position;
        // Turned 90°, the cannon's forward is (1, 0, ~0), so one frame moves the ball 20/60 along
        // x; rounding z absorbs gravity's small pull and the float error of cos 90°.
        Assert.Equal((20 / 60f, 0, 1.5, "のこり: 9"), (ball.x, ball.y, Math.Round(ball.z, 2), Label("ShellLabel")));
        Play(1, "z", 10);
        Assert.Equal("のこり: 0", Label("ShellLabel"));
        // One shot, then ten more presses with nine shells left, gives ten balls.
        Assert.Equal(10, Engine.InPlay.Count(o => o.name == "Ball"));
    }

    [Fact]
    public void BallsScoreOnTaggedBarsAndVanish()
    {
        Engine.Load("ballgame");
        GameObject bar = GameObject.Find("RedBar");
        Play(30, "z");
        Assert.Equal(("とくてん:5", null), (Label("ScoreText"), GameObject.Find("Ball")));
        bar.tag = "BlueBar";
        Play(30, "z");
        // Retagging the same bar lifts the score from 5 to 20, so scoring goes by tag, with 15 for
        // BlueBar.
        Assert.Equal("とくてん:20", Label("ScoreText"));
        bar.tag = "Untagged";
        Play(30, "z");
        Assert.Equal("とくてん:20", Label("ScoreText"));
        Assert.NotNull(GameObject.Find("Ball"));
    }

    [Fact]
    public void StageEndsFifteenSecondsAfterTheTenthShotThenTheTitleComes()
    {
        Engine.Load("ballgame");
        Play(60, "z", 10);
        Play(60 * 14);
        Assert.Equal("ballgame", Engine.scene);
        Play(2);
        Assert.Equal("end scene ballgame", Engine.scene);
        Play(298);
        Assert.Equal("end scene ballgame", Engine.scene);
        Play(3);
        Assert.Equal("title", Engine.scene);
        // The second frame runs the new ballgame scene's Start calls, which Engine makes before
        // any Update.
        Play(1, "space", 2);
        Assert.Equal("とくてん:0 のこり: 10", Label("ScoreText") + " " + Label("ShellLabel"));
    }

    [Fact]
    public void BarsMoveTenASecondAndTurnPast22AndMinus22()
    {
        Engine.Load("ballgame");
        foreach (Transform bar in new[] { Find("BlueBar"), Find("BlueBar2") })
        {
            float[] x = Enumerable.Range(0, 600).Select(frame => { Play(1); return bar.position.x; }).ToArray();
            Assert.All(x.Skip(1).Zip(x, (next, last) => Math.Abs(next - last)), step => Assert.Equal(10 / 60f, step, 3));
            Assert.InRange(x.Max(), 22, 22.2f);
            Assert.InRange(x.Min(), -22.2f, -22);
        }
    }

    [Fact]
    public void BarsSpinOneAndMinusTwoDegreesAFrame()
    {
        Engine.Load("ballgame");
        Play(45);
        // After 45 frames, RedBar at 1° a frame gives sin 45° ≈ 0.707, and BlueBar at −2° a frame
        // gives sin −90° = −1.
        Assert.Equal((0.707, -1.0), (Math.Round(Find("RedBar").forward.x, 3), Math.Round(Find("BlueBar").forward.x, 3)));
    }

    [Fact]
    public void GravityPullsBallsAlongZ()
    {
        Engine.Load("ballgame");
        // Thirteen frames at 20 a second from the muzzle at z = 1.5 give 1.5 + 13 × 20/60 ≈ 5.83.
        Play(13, "z");
        Vector3 ball = Find("Ball").position;
        // 5.83 with no pull along z.
        Assert.Equal((0f, 6.14), (ball.y, Math.Round(ball.z, 2)));
    }

    [Fact]
    public void EmptyClassVanishesOnBarsWithoutScoring()
    {
        Engine.Load("ballgame");
        GameObject[] strays = { Drop<EmptyClass>("RedBar"), Drop<EmptyClass>("BlueBar") };
        Play(1);
        Assert.Empty(Engine.InPlay.Intersect(strays));
        Assert.Equal("とくてん:0", Label("ScoreText"));
    }

    [Fact]
    public void ScoreTouchingBarsItselfAddsOneAndTwo()
    {
        Engine.Load("ballgame");
        GameObject stray = Drop<Score>("RedBar");
        Text label = stray.GetComponent<Score>().ScoreText = stray.AddComponent<Text>();
        Play(1);
        Assert.Equal("とくてん:1", label.text);
        stray.transform.position = Find("BlueBar").position;
        Play(1);
        Assert.Equal("とくてん:3", label.text);
    }

    [Fact]
    public void ProtectKeepsItsObjectWhenTheNextSceneLoads()
    {
        Engine.Load("title");
        Play(1, "space");
        Assert.NotNull(GameObject.Find("Music"));
        Assert.Null(GameObject.Find("Title"));
    }
}
