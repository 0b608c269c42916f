/*
 * Checks the game's scripts through the example Host: menu buttons, going back, race lists,
 * purchases, the clock, off-track driving and delayed objects. xUnit builds a new JobTests, and so
 * a new Host, for every test, and Dispose resets the engine afterwards. Parallel runs are turned
 * off for the assembly because the engine, PlayerPrefs, the loaded scene and the static instances
 * and events are shared by all tests.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the example's scene, as the host builds it, and empties the engine after.
/// </summary>
public class JobTests : IDisposable {
    readonly Host host = new Host();

    public void Dispose() {
        Engine.Reset();
    }

    static string Scene => SceneManager.GetActiveScene().name;

    [Fact]
    public void StartOpensTheMainMenuOnce() {
        // The Host's single frame has already opened the main menu.
        Assert.Equal(Constants.Scenes.MainMenu, Scene);
        host.Run("QuickRace");
        // A second of frames must not bring the main menu back over the race scene.
        Engine.Play(1);
        Assert.Equal(Constants.Scenes.QuickRace, Scene);
    }

    /// <summary>
    /// UpgradeMenu is the one button whose mode differs from its name: it sets Career.
    /// </summary>
    [Theory]
    [InlineData("QuickRace", Constants.Scenes.QuickRace, Controller_Game.GameMode.QuickRace)]
    [InlineData("Championship", Constants.Scenes.Championship, Controller_Game.GameMode.ChampionShip)]
    [InlineData("Ranked", Constants.Scenes.Ranked, Controller_Game.GameMode.Ranked)]
    [InlineData("Training", Constants.Scenes.Training, Controller_Game.GameMode.Training)]
    [InlineData("UpgradeMenu", Constants.Scenes.UpgradeMenu, Controller_Game.GameMode.Career)]
    public void ModeButtonShowsItsSceneSetsTheModeAndAsksForAnAd(string button, string scene, Controller_Game.GameMode mode) {
        host.Run(button);
        Assert.Equal(scene, Scene);
        Assert.Equal(mode, Controller_Game.instance.CurrentGameMode);
        Assert.Equal("interstitial", Adman.instance.LastShown);
    }

    [Fact]
    public void CareerNeedsABikeAndARider() {
        host.Run("Career");
        // Without a bike and a rider, Career changes nothing: the scene, the default QuickRace
        // mode and the ads stay as they were.
        Assert.Equal(Constants.Scenes.MainMenu, Scene);
        Assert.Equal(Controller_Game.GameMode.QuickRace, Controller_Game.instance.CurrentGameMode);
        Assert.Null(Adman.instance.LastShown);

        host.Run("BuyBike");
        host.Run("BuyRider");
        host.Run("Career");
        Assert.Equal(Constants.Scenes.Career, Scene);
        Assert.Equal(Controller_Game.GameMode.Career, Controller_Game.instance.CurrentGameMode);
    }

    [Fact]
    public void StartedChampionshipOpensItsMenu() {
        // Once the championship has started, the Championship button goes to its menu instead of
        // the championship scene.
        Controller_ChampionShip.instance.isStarted = true;
        host.Run("Championship");
        Assert.Equal(Constants.Scenes.ChampionshipMenu, Scene);
    }

    [Fact]
    public void BackShowsThePreviousSceneIfAny() {
        // Trace: with nothing shown before, Back stays on MainMenu. Training pushes MainMenu, and
        // Continue (the default case) pushes Training and shows Race1. Back pops Training, and
        // Back again pops MainMenu.
        host.Run("Back");
        Assert.Equal(Constants.Scenes.MainMenu, Scene);
        host.Run("Training");
        host.Run("ContinueGameMode");
        host.Run("Back");
        Assert.Equal(Constants.Scenes.Training, Scene);
        host.Run("Back");
        Assert.Equal(Constants.Scenes.MainMenu, Scene);
    }

    [Fact]
    public void ContinueGoesWhereTheModeLeads() {
        host.Run("UpgradeMenu");
        host.Run("ContinueGameMode");
        // With no level set, Career mode is expected to continue to Race1.
        Assert.Equal(Constants.Scenes.Race1, Scene);

        PlayerPrefs.SetInt(Constants.PlayerData.Level, 3);
        host.Run("BuyBike");
        host.Run("BuyRider");
        host.Run("Career");
        host.Run("ContinueGameMode");
        Assert.Equal(Constants.Scenes.Race3, Scene);

        host.Run("Ranked");
        host.Run("ContinueGameMode");
        Assert.Equal(Controller_Ranked.instance.Races[0], Scene);

        host.Run("Championship");
        host.Run("ContinueGameMode");
        Assert.True(Controller_ChampionShip.instance.isStarted);
        Assert.Equal(Constants.Scenes.ChampionshipMenu, Scene);
    }

    [Fact]
    public void RaceListsFollowTheLevelOrAreShuffled() {
        foreach (var (level, races) in new[] {
            (0, new[] { Constants.Scenes.Race1 }),
            (2, new[] { Constants.Scenes.Race1, Constants.Scenes.Race2 }),
            (9, new[] { Constants.Scenes.Race1, Constants.Scenes.Race2, Constants.Scenes.Race3, Constants.Scenes.Race4 }) }) {
            // Levels 0 and 2 give the first one and two races, and level 9 gives all four, so the
            // list is capped at the number of tracks.
            PlayerPrefs.SetInt(Constants.PlayerData.Level, level);
            Controller_Career.instance.SetRaces();
            Assert.Equal(races, Controller_Career.instance.Races);
        }

        Controller_Ranked.instance.SetRaces();
        // Sorting the shuffled list and comparing it with Tracks checks that it is a permutation;
        // this holds only if Tracks is itself sorted.
        Controller_Ranked.instance.Races.Sort();
        Assert.Equal(Controller_Career.Tracks, Controller_Ranked.instance.Races);
    }

    [Fact]
    public void VideoRequestAsksForARewardedVideo() {
        host.Run("VideoRequest");
        Assert.Equal("rewarded video", Adman.instance.LastShown);
    }

    [Fact]
    public void PurchasesNeedEnoughCoinsAndOwnedItemsAreFree() {
        PlayerPrefs.SetInt(Constants.PlayerData.Coins, 1600);
        host.Run("BuyBike");
        host.Run("BuyBike");
        // 1600 − 1000 = 600, because the second BuyBike of a bike already owned is free.
        Assert.Equal(600, PlayerPrefs.GetInt(Constants.PlayerData.Coins, 0));

        host.Run("rider:1");
        host.Run("BuyRider");
        // Rider 1 costs 1500, more than the 600 left, so nothing is paid and the pair stays
        // incomplete.
        Assert.Equal(600, PlayerPrefs.GetInt(Constants.PlayerData.Coins, 0));
        Assert.False(Controller_Shop.instance.CheckBikeRiderSelected());

        host.Run("rider:0");
        host.Run("BuyRider");
        // Rider 0 costs 500: 600 − 500 = 100, and both are now selected.
        Assert.Equal(100, PlayerPrefs.GetInt(Constants.PlayerData.Coins, 0));
        Assert.True(Controller_Shop.instance.CheckBikeRiderSelected());
    }

    [Fact]
    public void ClockCountsAddsTimeAndTimesOut() {
        host.Run("down:300");
        host.Run("wait:45");
        // 300 − 45 = 255 s, shown as 04:15.
        Assert.Equal("04:15", host.Clock.Times.text);

        host.Run("up:300");
        host.Run("add:10");
        Assert.Equal("+10", host.Clock.plus.GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(host.Clock.plus.activeSelf);
        host.Run("wait:45");
        // Counting up from 300 with 10 added and 45 played gives 355 s, shown as 05:55; the +10
        // label is hidden by then.
        Assert.Equal("05:55", host.Clock.Times.text);
        Assert.False(host.Clock.plus.activeSelf);

        int timeOuts = 0;
        SuperChronos.ActivatorEventHandler count = () => timeOuts++;
        // OnTimeOut is static, so the counter is removed before the asserts to keep it from
        // outliving this test.
        SuperChronos.OnTimeOut += count;
        host.Run("down:1");
        host.Run("wait:2");
        SuperChronos.OnTimeOut -= count;
        Assert.Equal("00:00:00", host.Clock.Times.text);
        // A 1-second countdown run for 2 seconds ends at zero in a three-field format and fires
        // the timeout once only.
        Assert.Equal(1, timeOuts);
    }

    [Fact]
    public void OffTrackSlowsTheBikeAndShakesTheCamera() {
        host.Run("off");
        // x 20 is outside the track's half width of 5. Ten frames are expected to slow the bike
        // below 20 and widen the view from 60 to 61.5.
        host.Run("wait:0.2");
        Assert.True(host.Bike.velocity.magnitude < 20);
        Assert.Equal(61.5f, host.Camera.fieldOfView);

        host.Run("on");
        host.Run("wait:0.5");
        float speed = host.Bike.velocity.magnitude;
        // Half a second after returning to the track, the speed is expected to hold steady and the
        // view to be back at 60.
        host.Run("wait:1");
        Assert.Equal(60, host.Camera.fieldOfView);
        Assert.Equal(speed, host.Bike.velocity.magnitude);
    }

    [Fact]
    public void VanishChildrensUnparentsTheRig() {
        // The Host's frame woke VanishChildrens. Bike and camera are expected to be detached, with
        // the camera's position and angles zeroed and the bike's height kept.
        Assert.Null(host.Bike.transform.parent);
        Assert.Null(host.Camera.transform.parent);
        Assert.Equal(Vector3.zero, host.Camera.transform.position);
        Assert.Equal(Vector3.zero, host.Camera.transform.eulerAngles);
        Assert.Equal(1, host.Bike.transform.position.y);
    }

    [Fact]
    public void WaitToDoTurnsTheSignOnAfterItsTime() {
        // 2.9 s is 145 frames, short of WaitToDo's 3. Ten more frames pass it, turning the sign on
        // and WaitToDo's own object off.
        host.Run("wait:2.9");
        Assert.False(host.Sign.activeSelf);
        host.Run("wait:0.2");
        Assert.True(host.Sign.activeSelf);
        Assert.False(host.Wait.gameObject.activeSelf);
    }
}
