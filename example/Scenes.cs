/*
 * Builds by hand the objects of the menu and of a level, and returns the script a caller drives.
 * Menu gives the menu script with its info objects and clips. Level gives the score script on the
 * basket after wiring the HUD, the banner hider, the spawn point and the ground. A caller loads
 * the scene first, since loading clears the running objects, and the next frame runs every Start.
 * Egg and broken-egg objects are made as prefabs outside the scene, so only their Instantiate
 * copies take part in frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes' objects as the scene files would hold them; there are no scene files, so the host
/// builds them after each load. Sprites and clips are blank.
/// </summary>
public static class Scenes
{
    /// <summary>Build order: 0 the menu, 1 the endless level, 2 the level selection, then "l1" to "l24".</summary>
    public static readonly string[] Names = new[] { "menu", "endless", "levels" }.Concat(Enumerable.Range(1, 24).Select(i => "l" + i)).ToArray();

    public static MenuGUI Menu()
    {
        var menu = new GameObject("menu").AddComponent<MenuGUI>();
        menu.gameObject.AddComponent<AudioSource>();
        menu.infoBtn = new GameObject("infoBtn");
        menu.info = new GameObject("info");
        menu.infobtnsound = new AudioClip();
        menu.playbtnsound = new AudioClip();
        return menu;
    }

    /// <summary>A level: the basket, the HUD, the banner hider, the spawn point and the ground.</summary>
    public static LuckScore Level()
    {
        var basket = new GameObject("basket");
        basket.AddComponent<CubeRun>();
        basket.AddComponent<AudioSource>();
        // The score script shares the basket object with the steering script, so a contact sent to
        // the basket reaches it.
        var score = basket.AddComponent<LuckScore>();
        score.scoreText = Text("scoreText");
        score.CscoreText = Text("CscoreText");
        score.highText = Text("highText");
        score.gameoverscoreText = Text("gameoverscoreText");
        score.text = Text("timerText");
        score.Score_Anim = Text("Score_Anim");
        score.Des_ScoreAnim = new GameObject("Des_ScoreAnim");
        score.silentMusic = new GameObject("silentMusic");
        score.bGSound = new GameObject("bGSound");
        score.gameover = new GameObject("gameover");
        score.gameoverPannel = new GameObject("gameoverPannel");
        score.LevelComp = new GameObject("LevelComp");
        score.LevelInstruction = new GameObject("LevelInstruction");
        // The three end panels start hidden; callers tell how a run ended by which of them is
        // active.
        score.gameover.SetActive(false);
        score.gameoverPannel.SetActive(false);
        score.LevelComp.SetActive(false);
        score.EggCatch = new AudioClip();
        score.gameoversound = new AudioClip();
        score.levelcompsound = new AudioClip();
        score.scoreTarget = 10;

        var hud = new GameObject("HUD");
        hud.AddComponent<AudioSource>();
        var gui = hud.AddComponent<Gui>();
        gui.pausebtn = new GameObject("pausebtn");
        gui.pausepannel = new GameObject("pausepannel");
        gui.pausepannel.SetActive(false);
        // The HUD gets the same objects the score script holds, so hiding one from either side
        // hides it for both.
        gui.DesScoreAnim = score.Des_ScoreAnim;
        gui.endLevelIns = score.LevelInstruction;
        gui.Soundon = new GameObject("Soundon");
        gui.Soundoff = new GameObject("Soundoff");
        gui.btnclick = new AudioClip();

        new GameObject("banner").AddComponent<MainHideBanner>();

        var spawn = new GameObject("spawn").AddComponent<SpawmPoint>();
        // Three drop points at x -2, 0 and 2, six units up.
        spawn.spawmPoints = new[] { Point(-2), Point(0), Point(2) };
        spawn.eggs = new[] { Egg("ScoreCube"), Egg("DesiEgg"), Egg("EnemyCube") };

        new GameObject("ground").tag = "Ground";
        return score;
    }

    static Text Text(string name) => new GameObject(name).AddComponent<Text>();

    static Transform Point(float x)
    {
        var point = new GameObject("spawm point").transform;
        point.position = new Vector3(x, 6, 0);
        return point;
    }

    static GameObject Egg(string tag)
    {
        var egg = EngineHost.Prefab(tag + " egg");
        egg.tag = tag;
        var ground = egg.AddComponent<Ground>();
        egg.AddComponent<Rigidbody2D>();
        egg.AddComponent<BoxCollider2D>();
        egg.AddComponent<AudioSource>();
        // Instantiate clones components memberwise, so every copy of an egg points at this same
        // broken-egg object.
        ground.BrokerEgg = EngineHost.Prefab("broken egg");
        ground.EB_sound = new AudioClip();
        return egg;
    }
}
