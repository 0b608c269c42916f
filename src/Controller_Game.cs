/*
 * Holds the current game mode in a static instance set on wake, and passes rewarded video requests
 * on to Adman.
 */
using UnityEngine;

public class Controller_Game : Controller {
    public static Controller_Game instance;

    public enum GameMode {
        QuickRace,
        ChampionShip,
        Career,
        Ranked,
        Training
    }

    public GameMode CurrentGameMode;

    public override void Awake() {
        base.Awake();
        instance = this;
        ControllerName = "Game";
        Ready();
    }

    public void RequestVideo() {
        Adman.instance.ShowRewardedVideo();
    }
}
