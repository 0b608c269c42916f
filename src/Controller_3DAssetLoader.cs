/*
 * Holds the bike and rider object lists and an active index for each, and exposes itself through a
 * static instance. It registers through base.Awake, then marks itself ready at once.
 */
using UnityEngine;
using System.Collections.Generic;
using DigitalRuby.PyroParticles;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Controller_3DAssetLoader : Controller {
    public static Controller_3DAssetLoader instance;

    public List<GameObject> Bikes;
    public List<GameObject> Riders;

    public int ActiveBike;
    public int ActiveRider;

    public override void Awake() {
        base.Awake();
        instance = this;
        ControllerName = "3D Asset Loader";
        Ready();
    }

    public List<GameObject> GetBikes() {
        return Bikes;
    }

    public List<GameObject> GetRiders() {
        return Riders;
    }
}
