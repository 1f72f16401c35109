/*
 * Plays the game end to end by feeding typed commands to the player, then checks the active scene,
 * which objects are shown, button states, animation clips, text, saved PlayerPrefs keys and
 * console output. Each test runs on a new GameTests instance, whose constructor clears saved keys,
 * restores time scale and volume, sends console output to a new writer and starts the game again.
 * Play runs commands in order, and StartLevel adds the menu route into a chosen level in front of
 * them. Timing checks split a wait across a threshold, such as 3.9 then 0.1 seconds, to pin the
 * exact moment. The assembly attribute turns off parallel runs because the player, the engine, the
 * prefs and the console are all static.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the game does, played with typed commands through the player's own build
/// list and scenes. The engine stand-in is static: each test starts the game anew and resets what the
/// others change.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Route from the splash to level selection: at 4 seconds the splash has moved to the main
    /// menu, "missions" shows the loading screen, and 2 more seconds finish loading Levelselection.
    /// </summary>
    static readonly string[] ToSelection = { "wait 4", "missions", "wait 2" };
    /// <summary>
    /// Each test gets its own writer, so the Contains and count checks only see lines written
    /// during that test.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// Prefs, time scale and volume are reset before Player.Start, so the new game never inherits
    /// values that earlier tests changed when they paused, muted or unlocked levels.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        // Console output is redirected before the game starts so that the banner line written
        // during the splash is captured.
        Console.SetOut(output);
        Player.Start();
    }

    /// <summary>
    /// Commands run strictly in order, so "hit", "hit" sends the second press while the first is
    /// still blocking the button.
    /// </summary>
    static void Play(params string[] lines)
    {
        foreach (var line in lines)
            Player.Do(line);
    }

    /// <summary>
    /// For example, StartLevel(2) sends "wait 4", "missions", "wait 2", "level_start 2", "wait 5".
    /// The index is one below the level number, so index 2 picks level 3 and shows layout3.
    /// </summary>
    static void StartLevel(int index) => Play(ToSelection.Append("level_start " + index).Append("wait 5").ToArray());
    static string Scene => SceneManager.GetActiveScene().name;
    static GameObject Get(string name) => Player.Find(name);
    /// <summary>
    /// This uses activeInHierarchy, so an object also counts as hidden when any of its parents is
    /// inactive.
    /// </summary>
    static bool Shown(string name) => Get(name).activeInHierarchy;
    static Button Button(string name) => Get(name).GetComponent<Button>();
    static string Clip(string name) => Get(name).GetComponent<Animation>().clip;
    static string Text(string name) => Get(name).GetComponent<Text>().text;

    /// <summary>
    /// Takes the dot product of the eye's forward axis with the unit vector to the target. Anything
    /// above 0.999 means the target lies within about 2.6 degrees of straight ahead.
    /// </summary>
    static bool LooksAt(string from, string to)
    {
        var eye = Get(from).transform;
        return Vector3.Dot(eye.forward, (Get(to).transform.position - eye.position).normalized) > 0.999f;
    }

    [Fact]
    public void SplashShowsTheBannerThenLoadsTheMainMenu()
    {
        // The banner is already up at 3.9 seconds, but the main menu only loads once the fourth
        // second has passed.
        Play("wait 3.9");
        Assert.Contains("banner ad", output.ToString());
        Assert.Equal("splash", Scene);
        Play("wait 0.1");
        Assert.Equal("mainmenu", Scene);
    }

    [Fact]
    public void MissionsShowsLoadingThenLevelSelection()
    {
        Play("wait 4", "missions");
        Assert.False(Shown("donkey"));
        Assert.True(Shown("loading"));
        Play("wait 2");
        Assert.Equal("Levelselection", Scene);
    }

    [Fact]
    public void OptionsOpensThePanelAndBackClosesIt()
    {
        Play("wait 4", "options");
        Assert.True(Shown("option"));
        Assert.False(Shown("donkey"));
        Play("back");
        Assert.False(Shown("option"));
        Assert.True(Shown("donkey"));
    }

    [Fact]
    public void SoundOffAndOnSetTheVolumeAndSwapTheIcons()
    {
        Play("wait 4", "soundOff");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("soundoff"));
        Assert.False(Shown("soundon"));
        Play("soundOn");
        Assert.Equal(1, AudioListener.volume);
        Assert.False(Shown("soundoff"));
        Assert.True(Shown("soundon"));
    }

    [Fact]
    public void LikeOpensTheStudioPageAndExitQuits()
    {
        Play("wait 4", "like", "exit");
        Assert.Contains("open http://games.samplestudio.example/", output.ToString());
        Assert.True(Engine.quit);
    }

    [Fact]
    public void LevelButtonUnlocksOnlyWhenItsKeyHoldsExactlyItsNumber()
    {
        // Level 3 holds exactly 3, so it unlocks. Level 4 holds 5, so it stays locked even though
        // the key is set. Level 1 is unlocked without any key, and level 2 has no key and stays
        // locked.
        PlayerPrefs.SetInt("level3", 3);
        PlayerPrefs.SetInt("level4", 5);
        Play(ToSelection);
        Assert.True(Button("level1").interactable);
        Assert.False(Button("level2").interactable);
        Assert.True(Button("level3").interactable);
        Assert.False(Button("level4").interactable);
    }

    [Fact]
    public void LevelPagesShowExactlyOnePage()
    {
        // Every group from 1 to 10 has a Level, select and holder object, and all three must be
        // shown exactly when n equals the current page.
        void OnlyPage(int page)
        {
            for (int n = 1; n <= 10; n++)
                foreach (var part in new[] { "Level", "select", "holder" })
                    Assert.Equal(n == page, Shown(part + n));
        }
        Play(ToSelection);
        // Starting on page 1, two forward steps reach page 3 and one back step returns to page 2.
        Play("next1", "next2");
        OnlyPage(3);
        Play("previuos2");
        OnlyPage(2);
    }

    [Fact]
    public void LevelStartLoadsTheGameAndALockedLevelDoesNothing()
    {
        Play(ToSelection);
        Play("back");
        Assert.Equal("mainmenu", Scene);
        // With empty prefs, "level_start 1" asks for level 2, which is locked, so no loading
        // screen appears. "level_start 0" stores 0 in levelnumber and starts loading.
        Play("missions", "wait 2", "level_start 1");
        Assert.False(Shown("loading"));
        Play("level_start 0");
        Assert.Equal(0, PlayerPrefs.GetInt("levelnumber"));
        Assert.True(Shown("loading"));
        Play("wait 5");
        Assert.Equal("mainscene", Scene);
    }

    [Fact]
    public void OnlyTheChosenLevelsLayoutIsShown()
    {
        // Unlocking level 3 lets StartLevel(2) choose it, and then layout3 must be the only layout
        // shown out of the ten.
        PlayerPrefs.SetInt("level3", 3);
        StartLevel(2);
        for (int k = 1; k <= 10; k++)
            Assert.Equal(k == 3, Shown("layout" + k));
    }

    [Fact]
    public void HeldButtonsDriveAndTurnTheDonkey()
    {
        StartLevel(0);
        var donkey = Get("donkey").transform;
        // The level starts with the donkey at z 0, so one second of holding forward lands it
        // between z 10 and 10.4.
        Play("onpointerdown", "wait 1");
        Assert.InRange(donkey.position.z, 10f, 10.4f);
        Assert.Equal("galop", Clip("zebra"));
        Assert.True(Get("cart").GetComponent<Animator>().enabled);
        Play("onpointerUp");
        var stopped = donkey.position;
        Play("wait 1");
        Assert.Equal(stopped, donkey.position);
        Assert.False(Get("cart").GetComponent<Animator>().enabled);
        // Half a second of turning left pushes forward.x below -0.5. A full second of turning
        // right from there swings it past +0.5.
        Play("leftpointerdown", "wait 0.5", "leftpointerUp");
        Assert.True(donkey.forward.x < -0.5f);
        Play("rightpointerdown", "wait 1", "rightpointerUp");
        Assert.True(donkey.forward.x > 0.5f);
    }

    [Fact]
    public void HitPlaysTheAttackAndBlocksTheButtonFor1Point9Seconds()
    {
        StartLevel(0);
        // The second hit comes while the button is blocked. The button is still blocked at 1.8
        // seconds and usable again at 1.9, when the sound is hidden and the idle clip is back.
        Play("hit", "hit");
        Assert.Equal("attack_axe", Clip("guy"));
        Assert.False(Button("hitdonkey").interactable);
        Assert.True(Shown("hitsound"));
        Play("wait 1.8");
        Assert.False(Button("hitdonkey").interactable);
        Play("wait 0.1");
        Assert.True(Button("hitdonkey").interactable);
        Assert.False(Shown("hitsound"));
        Assert.Equal("sitting-2", Clip("guy"));
    }

    [Fact]
    public void TouchingAnEnemyEndsTheRunAndOtherTagsDoNothing()
    {
        StartLevel(0);
        // A way1 tag leaves the run going. The car tag sends it to the gameover scene.
        Play("touch donkey way1");
        Assert.Equal("mainscene", Scene);
        Play("touch donkey car");
        Assert.Equal("gameover", Scene);
    }

    [Fact]
    public void LoadingPointPlaysTheCutsceneThenGivesControlBack()
    {
        StartLevel(0);
        var drive = Get("donkey").GetComponent<movement>();
        var countdown = Get("time").GetComponent<timer>();
        // Touching the loading point while driving takes control away for the cutscene. After 7
        // seconds the UI and countdown come back and the arrow turns toward the unloading point.
        Play("onpointerdown", "touch donkey startpoint");
        Assert.False(drive.move);
        Assert.False(countdown.enabled);
        Assert.True(Shown("carryguy"));
        Assert.False(Shown("canvas"));
        Play("wait 7");
        Assert.True(countdown.enabled);
        Assert.True(Shown("canvas"));
        Assert.True(Shown("things"));
        Assert.True(Shown("donkeycam"));
        Assert.True(LooksAt("arrow", "lastpoint"));
    }

    [Fact]
    public void UnloadPointUnlocksTheNextLevel()
    {
        StartLevel(0);
        // A full delivery takes two 7-second cutscenes. It then writes 2 into level2, the exact
        // value the unlock rule needs, and the level 2 button is unlocked after going back to
        // selection.
        Play("touch donkey startpoint", "wait 7", "touch donkey lastpoint");
        Assert.True(Shown("unloadguy"));
        Assert.False(Shown("things"));
        Play("wait 7");
        Assert.Equal(2, PlayerPrefs.GetInt("level2"));
        Assert.Equal("gamecomplete", Scene);
        Play("mission", "wait 2");
        Assert.True(Button("level2").interactable);
    }

    [Fact]
    public void CountdownShowsTheTimeLeftHoldsDuringACutsceneAndEndsTheRun()
    {
        StartLevel(0);
        Play("wait 1");
        // The countdown starts at 120, so it shows 119 after one second. It stays at 119 through
        // six seconds of cutscene, and 120 more seconds are enough to run out.
        Assert.Equal("119", Text("time"));
        Play("touch donkey startpoint", "wait 6");
        Assert.Equal("119", Text("time"));
        Play("wait 120");
        Assert.Equal("gameover", Scene);
    }

    [Fact]
    public void PauseStopsTimeAndDelaysUntilResume()
    {
        StartLevel(0);
        var car = Get("car").transform;
        // Pausing right after a hit freezes the car, the countdown and the 1.9-second hit block.
        // The block only finishes 1.9 seconds after resume.
        Play("hit", "pauseactive");
        var parked = car.position;
        var left = Text("time");
        Play("wait 3");
        Assert.True(Shown("pausescreen"));
        Assert.Equal(parked, car.position);
        Assert.Equal(left, Text("time"));
        Assert.False(Button("hitdonkey").interactable);
        Play("resume", "wait 1.9");
        Assert.False(Shown("pausescreen"));
        Assert.NotEqual(parked, car.position);
        Assert.True(Button("hitdonkey").interactable);
    }

    [Fact]
    public void PauseRestartReloadsTheLevelAndHomeGoesToTheMenu()
    {
        StartLevel(0);
        Play("onpointerdown", "wait 1", "pauseactive", "restart");
        // Restart puts the donkey back at z 0 and time scale back at 1, even though it was chosen
        // from a paused state.
        Assert.Equal(0, Get("donkey").transform.position.z);
        Assert.Equal(1, Time.timeScale);
        // Home shows loading, and the scene is still mainscene at 3.9 seconds and becomes mainmenu
        // at 4.
        Play("pauseactive", "home", "wait 3.9");
        Assert.True(Shown("loading"));
        Assert.Equal("mainscene", Scene);
        Play("wait 0.1");
        Assert.Equal("mainmenu", Scene);
    }

    [Fact]
    public void GameOverLeadsToMissionsOrHome()
    {
        StartLevel(0);
        // The game over screen opens an external page, then leads back to selection after 2
        // seconds, or to the main menu after 2 seconds via home.
        Play("touch donkey car", "like", "mission");
        Assert.Contains("open https://www.facebook.com/SampleStudioPage/?ref=br_rs", output.ToString());
        Assert.True(Shown("loading"));
        Play("wait 2");
        Assert.Equal("Levelselection", Scene);
        Play("level_start 0", "wait 5", "touch donkey car", "home", "wait 2");
        Assert.Equal("mainmenu", Scene);
    }

    [Fact]
    public void ArrowLooksAtTheChosenLevelsLoadingPoint()
    {
        // Unlocking level 2 and choosing index 1 must point the arrow at that level's own loading
        // point within 0.1 seconds.
        PlayerPrefs.SetInt("level2", 2);
        StartLevel(1);
        Play("wait 0.1");
        Assert.True(LooksAt("arrow", "startpoint"));
    }

    [Fact]
    public void CameraEasesBehindAndAboveTheDonkeyAndLooksAtIt()
    {
        StartLevel(0);
        // The wait of 5 seconds lets the camera settle after the turn. Its target is the
        // donkey-local point (0, height, -Distance), with a tolerance of 0.01.
        Play("rightpointerdown", "wait 0.5", "rightpointerUp", "wait 5");
        var donkey = Get("donkey").transform;
        var camera = Get("donkeycam").transform;
        var follow = camera.GetComponent<csFollowCamera>();
        Assert.True((camera.position - donkey.TransformPoint(0, follow.height, -follow.Distance)).magnitude < 0.01f);
        Assert.True(LooksAt("donkeycam", "donkey"));
    }

    [Fact]
    public void CarryGuyWalksForwardAndIsDestroyedAfterNineSeconds()
    {
        StartLevel(0);
        Play("touch donkey startpoint");
        var guy = Get("carryguy");
        var start = guy.transform.position;
        Play("wait 1");
        // The carrying figure walks about 1.5 units in one second. It still exists at 8.8 seconds
        // and is gone by 9.1.
        Assert.InRange((guy.transform.position - start).magnitude, 1.49f, 1.51f);
        Play("wait 7.8");
        Assert.Contains(guy, Engine.Objects);
        Play("wait 0.3");
        Assert.DoesNotContain(guy, Engine.Objects);
    }

    [Fact]
    public void CarFollowsTheWaypointsAndWrapsAfterTheLast()
    {
        StartLevel(0);
        var car = Get("car").transform;
        var start = car.position;
        Play("wait 1");
        Assert.True((car.position - start).magnitude > 7);
        // Touching way1 moves the index to 1, hides that waypoint and turns the car toward +x.
        // Touching way2 and then way3 wraps the index back to 0 and shows way1 again, and one
        // second later way2 and way3 are both shown.
        Play("touch car way1", "wait 0.5");
        Assert.Equal(1, car.GetComponent<trafic>().i);
        Assert.False(Shown("way1"));
        Assert.True(car.forward.x > 0.5f);
        Play("touch car way2", "touch car way3");
        Assert.Equal(0, car.GetComponent<trafic>().i);
        Assert.True(Shown("way1"));
        Assert.False(Shown("way2"));
        Play("wait 1");
        Assert.True(Shown("way2") && Shown("way3"));
    }

    [Fact]
    public void VideoAdIsShownOnPauseAndOnGameOver()
    {
        StartLevel(0);
        Play("pauseactive");
        // Lines are trimmed, so a trailing carriage return does not stop a match. Exactly one ad
        // line after the pause and two after the game over show one ad per event.
        Assert.Single(output.ToString().Split('\n'), line => line.Trim() == "Unity Ads video shown");
        Play("resume", "touch donkey car");
        Assert.Equal(2, output.ToString().Split('\n').Count(line => line.Trim() == "Unity Ads video shown"));
    }
}
