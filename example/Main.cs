// The start: it plays the engine's part, laying out each scene and feeding in the input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Acts as the engine for one run. The first argument either quits through the menu or starts the
// game and builds the player, the End wall, the spawner and an obstacle template. Each later
// argument is one step: an "x,y" stick value runs a half-second Update frame, and any other word
// sends trigger contacts to the oldest obstacle. After each step it prints the state, unless the
// End scene was asked for, in which case the run ends with the final score.
var menu = new GameObject().AddComponent<MenuManager>();
if (args[0] == "quit")
{
    menu.QuitGame();
    Console.WriteLine("The game quit.");
    return;
}
menu.StartGame();
Load();
var manager = new GameObject();
manager.AddComponent<EndGame>().endScreen = "End";
var player = new GameObject { tag = "Player" };
player.AddComponent<Rigidbody2D>();
player.AddComponent<Collider2D>();
player.AddComponent<PlayerMotor>();
player.AddComponent<InputManager>();
// text is the Text object itself, shared with ScoreUpdate, so the status line shows whatever score
// it writes.
var text = player.AddComponent<ScoreUpdate>().scoreText = new Text();
var wall = new GameObject { tag = "End" };
wall.AddComponent<Collider2D>();
var spawner = new GameObject().AddComponent<ObstacleSpawner>();
spawner.spawnPoint = new GameObject { transform = { position = new Vector2(10, 0) } };
var obstacle = spawner.obstacle = new GameObject();
obstacle.AddComponent<Rigidbody2D>();
obstacle.AddComponent<Move>();
var pipe = new GameObject().AddComponent<ObstacleCollision>();
pipe.parent = obstacle;
pipe.gameManager = manager;
// Order matters: parts[0] below is this pipe and parts[1] is the gap.
obstacle.children.Add(pipe.gameObject);
obstacle.children.Add(new GameObject().AddComponent<SafeCollision>().gameObject);
// The template is a prefab, not a live object.
GameObject.Destroy(obstacle);
SendAll("Start");
foreach (var arg in args.Skip(1))
{
    if (arg.Contains(','))
    {
        var stick = arg.Split(',').Select(float.Parse).ToArray();
        player.GetComponent<InputManager>().onFoot.Movement.value = new Vector2(stick[0], stick[1]);
        Time.deltaTime = 0.5f;
        SendAll("Update");
    }
    else
    {
        // A contact of the oldest obstacle's pipe or gap; at the End wall both touch it.
        var parts = Obstacles()[0].children;
        // "pipe" touches only parts[0] and "gap" only parts[1]; if no obstacle is alive, indexing
        // the empty array throws.
        var other = (arg == "end" ? wall : player).GetComponent<Collider2D>();
        if (arg != "gap")
        {
            parts[0].SendMessage("OnTriggerEnter2D", other);
        }
        if (arg != "pipe")
        {
            parts[1].SendMessage("OnTriggerEnter2D", other);
        }
    }
    if (SceneManager.sceneToLoad == "End")
    {
        Load();
        new GameObject().AddComponent<FinalScore>().scoreText = text = new Text();
        SendAll("Start");
        Console.WriteLine(text.text);
        return;
    }
    var shown = Obstacles().Select(o => o.transform.position + " " + o.GetComponent<Rigidbody2D>().velocity);
    Console.WriteLine($"player {player.GetComponent<Rigidbody2D>().velocity}, obstacles {string.Join(", ", shown)}, score {text.text}");
}

GameObject[] Obstacles() => GameObject.live.Where(o => o.GetComponent<Move>() != null).ToArray();

void Load()
{
    Console.WriteLine(SceneManager.sceneToLoad);
    SceneManager.sceneToLoad = null;
    GameObject.live.Clear();
}

// Iterates a copy of live, since handlers may spawn or destroy objects and so change the list
// during the loop.
void SendAll(string message) => GameObject.live.ToList().ForEach(o => o.SendMessage(message));
