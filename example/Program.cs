// Plays the engine's and the player's part, from the menu to the end of the endless
// level. Every rule stays in the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

const float frameTime = 1f / 60f, fallTime = 1f;

EngineHost.Scenes = Scenes.Names;
var menu = Scenes.Menu();
EngineHost.Frame(frameTime);
menu.PlayEndless();

var score = Scenes.Level();
var ground = GameObject.Find("ground");
var spawned = new Dictionary<GameObject, float>();
float clock = 0f;
for (int frame = 0; Time.timeScale > 0f && frame < 60 * 60; frame++)
{
    var eggs = EngineHost.Objects.Where(g => g.name.EndsWith("(Clone)")).ToList();
    foreach (var egg in eggs.Where(e => !spawned.ContainsKey(e)))
        spawned[egg] = clock;

    // Each press moves the basket one unit, so the key is let go every other frame.
    float dx = eggs.Count == 0 ? 0f : eggs[^1].transform.position.x - score.transform.position.x;
    if (frame % 2 == 0 && dx <= -1f) EngineHost.SetInput(KeyCode.LeftArrow);
    else if (frame % 2 == 0 && dx >= 1f) EngineHost.SetInput(KeyCode.RightArrow);
    else EngineHost.SetInput();

    // After its fall an egg meets the basket when within one unit of it, else the ground.
    foreach (var egg in eggs.Where(e => spawned[e] >= 0f && clock - spawned[e] >= fallTime))
    {
        spawned[egg] = -1f;
        bool caught = Math.Abs(egg.transform.position.x - score.transform.position.x) <= 1f;
        Console.WriteLine($"{egg.tag} egg at x {egg.transform.position.x}: {(caught ? "caught" : "breaks on the ground")}");
        if (caught) score.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = egg });
        else egg.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = ground });
    }

    EngineHost.Frame(frameTime);
    clock += Time.deltaTime;
}

string panel = score.LevelComp.activeSelf ? "level complete" : score.gameoverPannel.activeSelf || score.gameover.activeSelf ? "game over" : "none";
Console.WriteLine($"score {score.score}, high score {PlayerPrefs.GetInt("HighScore1")}, panel: {panel}, time scale {Time.timeScale}");
