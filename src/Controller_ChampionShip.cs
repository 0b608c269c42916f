/*
 * Keeps the championship's started flag in a static instance set on wake, and opens its menu scene
 * through Controller_UI.
 */
using UnityEngine;

public class Controller_ChampionShip : Controller {
    public static Controller_ChampionShip instance;

    public bool isStarted;

    public override void Awake() {
        base.Awake();
        instance = this;
        ControllerName = "ChampionShip";
        Ready();
    }

    public void OpenChampionShipMenu() {
        Controller_UI.instance.Show(Constants.Scenes.ChampionshipMenu);
    }
}
