using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Controller_Career : Controller {
    public static Controller_Career instance;

    public static readonly string[] Tracks = {
        Constants.Scenes.Race1, Constants.Scenes.Race2, Constants.Scenes.Race3, Constants.Scenes.Race4
    };

    public List<string> Races;

    public override void Awake() {
        base.Awake();
        instance = this;
        ControllerName = "Career";
        // Continue in Career mode can come from the upgrade menu, before the Career button sets races.
        SetRaces();
        Ready();
    }

    /// <summary>
    /// Opens the first N tracks, N being the player's level kept between 1 and the number of tracks.
    /// </summary>
    public void SetRaces() {
        int level = PlayerPrefs.GetInt(Constants.PlayerData.Level, Constants.DefaultValues.Level);
        Races = Tracks.Take(Math.Clamp(level, 1, Tracks.Length)).ToList();
    }
}
