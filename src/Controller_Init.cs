using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Created first in the controllers scene. Once every registered controller is ready, it prints
/// their states and opens the main menu, once.
/// </summary>
public class Controller_Init : MonoBehaviour {
    public static Controller_Init instance;

    List<Controller> controllers = new List<Controller>();
    bool mainMenuShown;

    void Awake() {
        instance = this;
    }

    public void Add(Controller controller) {
        controllers.Add(controller);
    }

    void Update() {
        if (mainMenuShown || !controllers.TrueForAll(c => c.isReady()))
            return;

        mainMenuShown = true;
        foreach (Controller c in controllers)
            c.PrintState();
        Controller_UI.instance.Show(Constants.Scenes.MainMenu);
    }
}
