// Stand-in for Adman, the ad service: it shows no ad, it prints what it was asked to show and keeps
// the last one.
using UnityEngine;

public class Adman : MonoBehaviour {
    public static Adman instance;

    public string LastShown;

    void Awake() {
        instance = this;
    }

    public void ShowInterstitial() {
        Show("interstitial");
    }

    public void ShowRewardedVideo() {
        Show("rewarded video");
    }

    void Show(string ad) {
        LastShown = ad;
        Debug.Log("Adman shows " + ad);
    }
}
