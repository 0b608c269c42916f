/*
 * Builds the ranked race list as a random order of Controller_Career.Tracks; Controller_UI reads
 * its first entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class Controller_Ranked : Controller {
    public static Controller_Ranked instance;

    public List<string> Races;

    public override void Awake() {
        base.Awake();
        instance = this;
        ControllerName = "Ranked";
        Ready();
    }

    /// <summary>
    /// All the tracks, shuffled.
    /// </summary>
    public void SetRaces() {
        Races = new List<string>(Controller_Career.Tracks);
        for (int i = Races.Count - 1; i > 0; i--) {
            // Range's max is exclusive, so j runs from 0 to i, as a Fisher–Yates shuffle needs.
            int j = Random.Range(0, i + 1);
            (Races[i], Races[j]) = (Races[j], Races[i]);
        }
    }
}
