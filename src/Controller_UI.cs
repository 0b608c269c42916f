/*
 * Loads menu and race scenes by name and keeps a stack of the scenes shown before, so GoBack can
 * walk back. ContinueGameModeButtonPressed picks the next scene from Controller_Game's current
 * mode.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Controller_UI : Controller {
    public static Controller_UI instance;

    string current;
    Stack<string> previous = new Stack<string>();

    public override void Awake() {
        base.Awake();
        instance = this;
        ControllerName = "UI";
        Ready();
    }

    public void Show(string scene) {
        // The first scene shown has nothing before it to push.
        if (current != null)
            previous.Push(current);
        current = scene;
        SceneManager.LoadScene(scene);
    }

    /// <summary>
    /// Shows again the scene shown before the current one; with none before it, nothing changes.
    /// </summary>
    public void GoBack() {
        if (previous.Count == 0)
            return;

        // The scene being left is not pushed, so repeated GoBack calls keep walking back.
        current = previous.Pop();
        SceneManager.LoadScene(current);
    }

    public void ContinueGameModeButtonPressed() {
        switch (Controller_Game.instance.CurrentGameMode) {
            case Controller_Game.GameMode.ChampionShip:
                Controller_ChampionShip.instance.isStarted = true;
                Controller_ChampionShip.instance.OpenChampionShipMenu();
                break;

            case Controller_Game.GameMode.Career:
                // The newest track the career opened.
                List<string> races = Controller_Career.instance.Races;
                // Requires Controller_Career's Races to hold at least one scene.
                Show(races[races.Count - 1]);
                break;

            case Controller_Game.GameMode.Ranked:
                Show(Controller_Ranked.instance.Races[0]);
                break;

            default:
                // QuickRace and Training both lead to Race1.
                Show(Constants.Scenes.Race1);
                break;
        }
    }
}
