// Does the Unity player's part: builds the scenes, runs the frames and hands on the clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Maps each console word to the action it runs; Build replaces it on every scene load, so only
    /// the loaded scene's buttons answer.
    /// </summary>
    static Dictionary<string, Action> buttons;

    public static void Main()
    {
        Application.isPlaying = true;
        // Set before LoadScene, which calls onLoad at once; Build is what creates the buttons
        // dictionary that the loop below reads.
        SceneManager.onLoad = Build;
        SceneManager.LoadScene("Menu");
        string line;
        // The loop stops when input runs out or when something calls Application.Quit and clears
        // isPlaying.
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            if (buttons.TryGetValue(line, out Action press))
            {
                press();
                // One 0.02 s frame follows each press, so new objects get Start and Update before
                // the state line is printed.
                Engine.Frame(0.02f);
            }
            else if (line.StartsWith("wait "))
            {
                // Fifty 0.02 s frames make a second: "wait 12" runs 600 frames. Text after "wait "
                // must parse as an int.
                for (int i = int.Parse(line.Substring(5)) * 50; i > 0; i--)
                {
                    Engine.Frame(0.02f);
                }
            }
            else
            {
                // Any other line lists the current scene's buttons and runs no frame.
                Console.WriteLine("Buttons: " + string.Join(" ", buttons.Keys));
            }
            // One state line per input: the scene name and the text of every live Text, in the
            // order their objects were made.
            Console.WriteLine(SceneManager.loadedScene + ": " + string.Join(" | ", UnityEngine.Object.FindObjectsOfType<Text>().Select(t => t.text)));
        }
    }

    /// <summary>
    /// A press sends the message to every MonoBehaviour on obj; reusing a name replaces the earlier
    /// button.
    /// </summary>
    static void Button(string name, GameObject obj, string methodName) => buttons[name] = () => obj.SendMessage(methodName);

    /// <summary>
    /// The appended Transform becomes the object's transform only if no earlier component is a
    /// Transform, since GameObject takes the first one.
    /// </summary>
    static Transform At(float x, float z, params Component[] components) => new GameObject(components.Append(new Transform { position = new Vector3(x, 0, z) }).ToArray()).transform;

    static void Build(string scene)
    {
        buttons = new();
        if (scene == "Menu")
        {
            GameObject menu = new GameObject(new MainMenu());
            Button("1", menu, "PlayRoundOnePressed");
            Button("2", menu, "PlayRoundOTwoPressed");
            Button("quit", menu, "ExitPressed");
            return;
        }
        Button("menu", new GameObject(new ExitButton()), "ExitButtonPressed");
        // A scene whose name does not start with "Round" gets only the menu button.
        if (!scene.StartsWith("Round"))
        {
            return;
        }
        // "RoundOne" gets a wave of 5; any other Round scene gets 10.
        int waveSize = scene == "RoundOne" ? 5 : 10;
        // points[0] is also the spawn point, and the last point, (20, 10), is where the base
        // stands.
        Transform[] points = { At(0, 0), At(10, 0), At(10, 10), At(20, 10) };
        Text scoreText = new Text();
        Text hpText = new Text();
        GameObject score = new GameObject(scoreText, new Score { scoreText = scoreText, startTime = 0.5f, intervalTime = 1, addScore = 2 });
        // The base has a collider at the end of the way, so enemies that arrive there come into
        // contact with it.
        GameObject baseHp = At(20, 10, hpText, new BaseHp { hpText = hpText, enemyDamage = 25, allEnemies = waveSize }, new Collider()).gameObject;
        new GameObject(new Spawn
        {
            spawnPoint = points[0], wayPoints = points, startTime = 1.5f, enemyIntervalTime = 3, waveSize = waveSize, canvas = new GameObject(new RectTransform()), baseHp = baseHp,
            Hp = new GameObject { prefab = () => new GameObject(new RectTransform(), new Text(), new Hp()) },
            enemyPrefab = new GameObject { prefab = () => new GameObject(new Enemy { speed = 2.5f }, new Collider()) { tag = "enemy" } }
        });
        // A template: each Instantiate calls this function and builds a fresh tower, whose own
        // Transform serves as both shoot element and look-at target.
        GameObject tower = new GameObject { prefab = () =>
        {
            Transform self = new Transform();
            Tower t = new Tower { damage = 10, delay = 0.5f, shootElement = self, LookAtObject = self, bullet = new GameObject { prefab = () => new GameObject(new TowerBullet { speed = 15 }, new Collider()) } };
            // Radius 4 is the tower's reach: with an enemy's default 0.5, contact starts when the
            // centres are 4.5 or less apart.
            return new GameObject(self, t, new TowerTrigger { tower = t }, new Collider { radius = 4 });
        } };
        foreach ((string name, int x, int z) in new[] { ("tower1", 5, 3), ("tower2", 15, 13) })
        {
            // Each tower place becomes a button; pressing it sends OnMouseDown to that place.
            Button(name, At(x, z, new TowerPlace { offset = new Vector3(0, 1, 0), towerCost = 15, score = score, Tower = tower }).gameObject, "OnMouseDown");
        }
    }
}
