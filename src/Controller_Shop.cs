/*
 * Sells bikes and riders for coins kept in PlayerPrefs. BuyBike and BuyRider look the price up by
 * index and mark the item selected once Buy succeeds. CheckBikeRiderSelected is true only after
 * one of each has been selected.
 */
using System.Collections.Generic;
using UnityEngine;

public class Controller_Shop : Controller {
    public static Controller_Shop instance;

    public int[] BikePrices;
    public int[] RiderPrices;

    List<int> ownedBikes = new List<int>();
    List<int> ownedRiders = new List<int>();
    /// <summary>
    /// -1 means nothing is selected yet.
    /// </summary>
    int selectedBike = -1;
    int selectedRider = -1;

    public override void Awake() {
        base.Awake();
        instance = this;
        ControllerName = "Shop";
        Ready();
    }

    public bool CheckBikeRiderSelected() {
        return selectedBike >= 0 && selectedRider >= 0;
    }

    public void BuyBike(int bike) {
        // An index past BikePrices throws before any coins are read.
        if (Buy(ownedBikes, bike, BikePrices[bike]))
            selectedBike = bike;
    }

    public void BuyRider(int rider) {
        if (Buy(ownedRiders, rider, RiderPrices[rider]))
            selectedRider = rider;
    }

    /// <summary>
    /// An owned item is not paid again. With fewer coins than the price nothing is bought.
    /// </summary>
    bool Buy(List<int> owned, int item, int price) {
        // With 1600 coins and bike 0 at 1000, the first buy leaves 600; a second returns true here
        // without charging.
        if (owned.Contains(item))
            return true;

        int coins = PlayerPrefs.GetInt(Constants.PlayerData.Coins, Constants.DefaultValues.Coins);
        if (coins < price)
            return false;

        PlayerPrefs.SetInt(Constants.PlayerData.Coins, coins - price);
        owned.Add(item);
        return true;
    }
}
