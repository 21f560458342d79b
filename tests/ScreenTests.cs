/*
 * Checks the menu, level selection, HUD, banner hider and screenshot scripts by calling their
 * button methods directly and pressing keys through the host. It then reads the resulting state:
 * the loaded level, time scale, panels, saved flags, the banner flag and what OnGUI drew.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : EngineTest
{
    [Fact]
    public void LevelButtonsFollowTheSavedFlagsAndLockedLevelsDoNotLoad()
    {
        Application.LoadLevel("levels");
        // Only l5 is unlocked by a saved flag; l1 needs none.
        PlayerPrefs.SetInt("l5", 1);
        var selection = new GameObject("levels").AddComponent<LevelSelection>();
        selection.Kilttexture = new Sprite();
        selection.scektexture = new Sprite();
        selection.leveller = Enumerable.Range(0, 24).Select(i => new GameObject("button").AddComponent<Image>()).ToArray();
        Frames(1);
        for (int i = 0; i < 24; i++)
            Assert.Same(i == 0 || i == 4 ? selection.scektexture : selection.Kilttexture, selection.leveller[i].sprite);

        // A locked level keeps the selection scene loaded.
        selection.LevelAc("l6");
        Assert.Equal("levels", Application.loadedLevelName);
        // Escape on this screen returns to the menu, index 0.
        EngineHost.SetInput(KeyCode.Escape);
        Frames(1);
        Assert.Equal(0, Application.loadedLevel);
        // l1 loads with no saved flag; after it, l5 loads through its flag.
        selection.LevelAc("l1");
        Assert.Equal("l1", Application.loadedLevelName);
        selection.LevelAc("l5");
        Assert.Equal("l5", Application.loadedLevelName);
    }

    [Fact]
    public void MenuOpensInfoAndStartsTheGameOrQuits()
    {
        // Time starts stopped so the check shows that the menu's Start sets it back to 1.
        Time.timeScale = 0;
        var menu = Scenes.Menu();
        Frames(1);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(menu.info.activeSelf);
        menu.InfoBox();
        Assert.True(menu.info.activeSelf);
        Assert.False(menu.infoBtn.activeSelf);
        menu.ExitInfoBox();
        Assert.False(menu.info.activeSelf);
        Assert.True(menu.infoBtn.activeSelf);

        menu.PlayEndless();
        Assert.Contains("[ad] interstitial", log.ToString());
        // Index 1 is the endless level.
        Assert.Equal(1, Application.loadedLevel);
        menu.PlayMission("l7");
        Assert.Equal("l7", Application.loadedLevelName);
        menu.Exit();
        Assert.True(Application.quitCalled);
    }

    /// <summary>
    /// Builds a level under the given scene name and returns its HUD script after Start has run.
    /// </summary>
    static Gui Hud(string scene)
    {
        Application.LoadLevel(scene);
        Scenes.Level();
        Frames(1);
        return GameObject.Find("HUD").GetComponent<Gui>();
    }

    [Fact]
    public void HudPausesResumesAndTogglesSound()
    {
        var gui = Hud("l3");
        gui.OnPause();
        Assert.True(gui.pausepannel.activeSelf);
        Assert.False(gui.pausebtn.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AdsManager.Instance.bannerAtTopCenter);
        gui.OnResume();
        Assert.False(gui.pausepannel.activeSelf);
        Assert.True(gui.pausebtn.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AdsManager.Instance.bannerAtTopCenter);
        // Escape after resuming pauses again on the next frame.
        EngineHost.SetInput(KeyCode.Escape);
        Frames(1);
        Assert.True(gui.pausepannel.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        gui.EndLevelInstruction();
        Assert.False(gui.endLevelIns.activeSelf);
        gui.SoundOnOff();
        Assert.True(AudioListener.pause);
        Assert.True(gui.Soundoff.activeSelf);
        Assert.False(gui.Soundon.activeSelf);
        gui.SoundOnOff();
        Assert.False(AudioListener.pause);
        Assert.True(gui.Soundon.activeSelf);
        Assert.False(gui.Soundoff.activeSelf);
    }

    [Fact]
    public void HudButtonsLoadTheirScenesAndOpenTheStore()
    {
        var gui = Hud("l3");
        gui.More();
        Assert.Contains("open https://play.google.com/store/apps/developer", log.ToString());
        // NextLevel reloads the current level, l3, which empties the scene.
        gui.NextLevel();
        Assert.Equal("l3", Application.loadedLevelName);
        Assert.Empty(EngineHost.Objects);
        gui.NextLevelLC();
        // Index 2 is the level selection, index 1 the endless level and index 0 the menu.
        Assert.Equal(2, Application.loadedLevel);
        gui.PlayAgain();
        Assert.Equal(1, Application.loadedLevel);
        gui.Exit();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void SceneStartTakesTheBannerDown()
    {
        // The banner is up before the hider's first frame.
        AdsManager.Instance.ShowBannerAtTopCenter();
        new GameObject("banner").AddComponent<MainHideBanner>();
        Frames(1);
        Assert.False(AdsManager.Instance.bannerAtTopCenter);
    }

    [Fact]
    public void ThumbnailIsDrawnOnceTheCaptureFrameHasEnded()
    {
        var capture = new GameObject("camera").AddComponent<ScreenCapter>();
        Frames(1);
        capture.TakePhoto();
        var thumbnail = new Rect(10, 10, 70, 40);
        // The first frame after TakePhoto draws no thumbnail; it appears on the second, at 10, 10
        // with size 70 by 40, and the read stays within the screen.
        Frames(1);
        Assert.DoesNotContain(GUI.drawn, d => d.position.Equals(thumbnail));
        Frames(1);
        Assert.Contains(GUI.drawn, d => d.position.Equals(thumbnail));
        Assert.DoesNotContain("out of bounds", log.ToString());
    }
}
