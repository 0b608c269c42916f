/*
 * Routes a UI button click to game controllers according to the enum value picked on this
 * component. OnPress switches on Button and calls singleton controllers through their static
 * instance fields. Most branches show a scene by name, record the current game mode on
 * Controller_Game and then request an interstitial ad. Every controller instance a branch touches
 * must already be assigned when the click arrives.
 */
using UnityEngine;

/// <summary>
/// Attach this script to a Button and call OnPress from its OnClick so it can change scenes or trigger actions.
/// </summary>
public class ButtonPressed : MonoBehaviour {
    /// <summary>
    /// Each value selects one branch of the switch in OnPress. Unity stores enum fields by their
    /// numeric value, so inserting or reordering members changes which branch already configured
    /// buttons take.
    /// </summary>
    public enum myButton {
        VideoRequest,
        Back,
        AddCurrency,
        QuickRace,
        Championship,
        Career,
        Ranked,
        Training,
        Logo,
        Shop,
        NoAds,
        ContinueGameMode,
        BuyBike,
        BuyRider,
        UpgradeMenu
    }

    /// <summary>
    /// Set per button in the Inspector and read only when OnPress runs, so a change at runtime
    /// affects the next click.
    /// </summary>
    public myButton Button;

    public void OnPress() {
        switch (Button) {
            case myButton.VideoRequest:
                Controller_Game.instance.RequestVideo();
                break;

            // Back leaves CurrentGameMode untouched and requests the ad after going back.
            case myButton.Back:
                Controller_UI.instance.GoBack();
                Adman.instance.ShowInterstitial();
                break;

            case myButton.AddCurrency:
                break;

            case myButton.QuickRace:
                Controller_UI.instance.Show(Constants.Scenes.QuickRace);
                Controller_Game.instance.CurrentGameMode = Controller_Game.GameMode.QuickRace;
                Adman.instance.ShowInterstitial();
                break;

            // With no championship started, the setup scene is shown; otherwise the running
            // championship's menu opens. Either way the mode becomes ChampionShip.
            case myButton.Championship:
                if (!Controller_ChampionShip.instance.isStarted)
                    Controller_UI.instance.Show(Constants.Scenes.Championship);
                else
                    Controller_ChampionShip.instance.OpenChampionShipMenu();

                Controller_Game.instance.CurrentGameMode = Controller_Game.GameMode.ChampionShip;
                Adman.instance.ShowInterstitial();
                break;

            // The upgrade menu records Career as the game mode, the same mode the Career branch
            // sets.
            case myButton.UpgradeMenu:
                Controller_UI.instance.Show(Constants.Scenes.UpgradeMenu);
                Controller_Game.instance.CurrentGameMode = Controller_Game.GameMode.Career;
                Adman.instance.ShowInterstitial();
                break;

            // When CheckBikeRiderSelected reports false, this returns before any scene, mode or ad
            // change, so the click has no other effect.
            case myButton.Career:
                if (!Controller_Shop.instance.CheckBikeRiderSelected())
                    return;

                // SetRaces is called before the Career scene is shown.
                Controller_Career.instance.SetRaces();
                Controller_UI.instance.Show(Constants.Scenes.Career);
                Controller_Game.instance.CurrentGameMode = Controller_Game.GameMode.Career;
                Adman.instance.ShowInterstitial();
                break;

            case myButton.Ranked:
                Controller_Ranked.instance.SetRaces();
                Controller_UI.instance.Show(Constants.Scenes.Ranked);
                Controller_Game.instance.CurrentGameMode = Controller_Game.GameMode.Ranked;
                Adman.instance.ShowInterstitial();
                break;

            case myButton.Training:
                Controller_UI.instance.Show(Constants.Scenes.Training);
                Controller_Game.instance.CurrentGameMode = Controller_Game.GameMode.Training;
                Adman.instance.ShowInterstitial();
                break;

            // Handled wholly by Controller_UI; mode and ad are not touched here.
            case myButton.ContinueGameMode:
                Controller_UI.instance.ContinueGameModeButtonPressed();
                break;

            case myButton.Logo:
                break;

            case myButton.Shop:
                break;

            case myButton.NoAds:
                break;

            // Passes the asset loader's ActiveBike integer, so the purchase follows whichever
            // value the loader currently holds.
            case myButton.BuyBike:
                Controller_Shop.instance.BuyBike(Controller_3DAssetLoader.instance.ActiveBike);
                break;

            case myButton.BuyRider:
                Controller_Shop.instance.BuyRider(Controller_3DAssetLoader.instance.ActiveRider);
                break;

            default:
                break;
        }
    }
}
