/*
 * Checks the level scripts on scenes built by Scenes.Level: eggs dropping, eggs breaking, scoring
 * by tag, both kinds of game over, level completion with its unlock flags, and when eggs begin to
 * fall. Each test loads a scene so the scripts know its name, builds the objects, sends contacts
 * by hand and runs frames of a tenth of a second.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : EngineTest
{
    /// <summary>
    /// Loading first clears the scene and sets its name; the one frame runs every Start.
    /// </summary>
    static LuckScore Level(string scene)
    {
        Application.LoadLevel(scene);
        var score = Scenes.Level();
        Frames(1);
        return score;
    }

    [Fact]
    public void SpawnPointDropsACopyOfAnEggAtASpawnPointOnlyWhileEggsMayFall()
    {
        Level("l1");
        var spawn = GameObject.Find("spawn").GetComponent<SpawmPoint>();
        Frames(20);
        Assert.DoesNotContain(EngineHost.Objects, g => g.name.EndsWith("(Clone)"));

        SpawmPoint.startEggsFalling = true;
        Frames(15);
        var egg = Assert.Single(EngineHost.Objects, g => g.name.EndsWith("(Clone)"));
        Assert.Contains(spawn.eggs, e => e.tag == egg.tag && egg.GetComponent<Ground>() != null);
        Assert.Contains(spawn.spawmPoints, p => p.position.x == egg.transform.position.x);
    }

    [Fact]
    public void EggMeetingTheGroundBreaksAndIsGoneAfterFourTenths()
    {
        var egg = new GameObject("egg");
        var ground = egg.AddComponent<Ground>();
        var body = egg.AddComponent<Rigidbody2D>();
        var box = egg.AddComponent<BoxCollider2D>();
        var audio = egg.AddComponent<AudioSource>();
        ground.BrokerEgg = EngineHost.Prefab("broken egg");
        ground.EB_sound = new AudioClip();
        // After the first frame the broken-egg object must be hidden; it shows only once the egg
        // breaks.
        Frames(1, 0.2f);
        Assert.False(ground.BrokerEgg.activeSelf);

        // A contact with anything not tagged Ground leaves the egg falling.
        Contact(egg, new GameObject("basket"));
        Assert.False(body.isKinematic);

        var floor = new GameObject("ground") { tag = "Ground" };
        Contact(egg, floor);
        Assert.True(body.isKinematic);
        Assert.False(box.enabled);
        Assert.Same(ground.EB_sound, audio.lastPlayed);
        Assert.True(ground.BrokerEgg.activeSelf);
        // The contact came at 0.2 s; the egg is still there at 0.4 s and gone after the frame that
        // reaches 0.6 s.
        Frames(1, 0.2f);
        Assert.Contains(egg, EngineHost.Objects);
        Frames(1, 0.2f);
        Assert.DoesNotContain(egg, EngineHost.Objects);
    }

    [Fact]
    public void CaughtEggsScoreByTagAndAreRemoved()
    {
        var score = Level("l1");
        score.scoreTarget = 100;
        // A saved high score of 4 sits below the final 11, so the high-score text must follow the
        // score.
        PlayerPrefs.SetInt("HighScore1", 4);
        // Totals add up per tag: 1 for ScoreCube, 2 more for DesiEgg, 3 for PowerPlay and 5 for
        // GE, giving 1, 3, 6 and 11.
        foreach (var (tag, total) in new[] { ("ScoreCube", 1), ("DesiEgg", 3), ("PowerPlay", 6), ("GE", 11) })
        {
            var egg = new GameObject("egg") { tag = tag };
            Contact(score.gameObject, egg);
            Frames(1);
            Assert.Equal(total, score.score);
            Assert.DoesNotContain(egg, EngineHost.Objects);
        }
        Frames(1);
        Assert.Equal("11", GameObject.Find("scoreText").GetComponent<Text>().text);
        Assert.Equal("  11", score.highText.text);
    }

    [Fact]
    public void CountdownReachingZeroOpensGameOverOnceAndStopsTime()
    {
        var score = Level("l1");
        // With Level's frame that is 8.6 s and no game over; ten more frames, to 9.6 s, must open
        // it, and a later frame must not reopen it once hidden.
        Frames(85);
        Assert.False(score.gameoverPannel.activeSelf);
        Frames(10);
        Assert.True(score.gameoverPannel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        score.gameoverPannel.SetActive(false);
        Frames(1);
        Assert.False(score.gameoverPannel.activeSelf);
    }

    [Fact]
    public void EnemyEggShowsGameOverAndStopsTimeTwoTenthsLater()
    {
        var score = Level("l1");
        var enemy = new GameObject("egg") { tag = "EnemyCube" };
        Contact(score.gameObject, enemy);
        Assert.True(score.gameover.activeSelf);
        // A tenth of a second after the contact time still runs; after two tenths it has stopped.
        Frames(1);
        Assert.Equal(1f, Time.timeScale);
        Assert.DoesNotContain(enemy, EngineHost.Objects);
        Frames(1);
        Assert.Equal(0f, Time.timeScale);
    }

    [Theory]
    [InlineData("l3", 4)]
    [InlineData("l24", 0)]
    public void ReachingTheTargetOpensLevelCompleteOnceAndUnlocksTheNextLevel(string scene, int unlocked)
    {
        var score = Level(scene);
        score.scoreTarget = 2;
        Contact(score.gameObject, new GameObject("egg") { tag = "DesiEgg" });
        Frames(1);
        Assert.True(score.LevelComp.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // Only the key of the level after the played one may be 1; finishing l24 sets none of l1
        // to l25.
        for (int level = 1; level <= 25; level++)
            Assert.Equal(level == unlocked ? 1 : 0, PlayerPrefs.GetInt("l" + level));
        score.LevelComp.SetActive(false);
        Frames(1);
        Assert.False(score.LevelComp.activeSelf);
    }

    [Fact]
    public void MissionEggsFallAfterTheInstructionsAndEndlessEggsAtOnce()
    {
        var score = Level("l1");
        // Forty frames, 4 s, still show the instructions with eggs held back; two more hide them
        // and let eggs fall, while the endless scene sets the flag at once.
        Frames(39);
        Assert.True(score.LevelInstruction.activeSelf);
        Assert.False(SpawmPoint.startEggsFalling);
        Frames(2);
        Assert.False(score.LevelInstruction.activeSelf);
        Assert.True(SpawmPoint.startEggsFalling);

        SpawmPoint.startEggsFalling = false;
        Level("endless");
        Assert.True(SpawmPoint.startEggsFalling);
    }
}
