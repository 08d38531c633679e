// Plays the Unity engine's part: builds the scenes as the editor would hold them, and runs their frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Each input line plays 60 frames of 1/60 s, pressing the line as a key on the first frame
    /// only, then prints the scene name and every label in play, joined by " | "; the loop stops
    /// when input ends.
    /// </summary>
    public static void Main()
    {
        Scenes();
        Engine.Load("title");
        string key = null;
        do
        {
            // Because the key starts as null, the first pass plays no frame and prints the freshly
            // loaded title.
            for (int frame = 0; key != null && frame < 60; frame++)
            {
                // An empty line still plays its second of frames but presses no key.
                Engine.Frame(1 / 60f, frame == 0 && key != "" ? key : null);
            }
            Console.WriteLine(string.Join(" | ", Engine.InPlay.Select(o => o.GetComponent<Text>()?.text).Where(t => t != null).Prepend(Engine.scene)));
        }
        while ((key = Console.ReadLine()) != null);
    }

    public static void Scenes()
    {
        Engine.scenes["title"] = () =>
        {
            new GameObject("Title").AddComponent<Title>();
            new GameObject("Music").AddComponent<protect>();
        };
        Engine.scenes["ballgame"] = () =>
        {
            GameObject controller = new GameObject("GameController"), canvas = New("Canvas", controller);
            controller.AddComponent<Gravity>();
            GameObject scoreText = New("ScoreText", canvas);
            scoreText.AddComponent<Score>().ScoreText = scoreText.AddComponent<Text>();
            GameObject ball = new GameObject("Ball"), cannon = new GameObject("Cannon");
            ball.AddComponent<Rigidbody>();
            ball.AddComponent<Bar>();
            // While inactive, the ball gets no Start, Update or collisions, and GameObject.Find
            // misses it; copies from Object.Instantiate start active, as that method does not copy
            // the flag.
            ball.SetActive(false);
            cannon.AddComponent<ballgame>();
            Shooting shooting = cannon.AddComponent<Shooting>();
            shooting.bullet = ball;
            shooting.muzzle = New("Muzzle", cannon, 0, 1.5f).transform;
            shooting.ShellLabel = New("ShellLabel", canvas).AddComponent<Text>();
            shooting.shotCount = 10;
            New("RedBar", null, 0, 10, "RedBar").AddComponent<rotate>();
            GameObject blue = New("BlueBar", null, -22, 5, "BlueBar");
            blue.AddComponent<Move>();
            blue.AddComponent<rotate2>();
            New("BlueBar2", null, 22, 7, "BlueBar").AddComponent<EmptyClass2>();
        };
        Engine.scenes["end scene ballgame"] = () => new GameObject("End").AddComponent<end>();
    }

    /// <summary>
    /// The parent only sets the path that GameObject.Find matches, such as
    /// GameController/Canvas/ScoreText; the position is stored as given, not offset by the parent.
    /// </summary>
    static GameObject New(string name, GameObject parent, float x = 0, float z = 0, string tag = null)
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.parent = parent?.transform;
        o.transform.position = new Vector3(x, 0, z);
        return o;
    }
}
