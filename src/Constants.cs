/*
 * Gathers game-wide literals into nested classes: key strings for player data, their starting
 * values, scene names, tip texts and amounts keyed by difficulty. Each member is const, so its
 * value is compiled into every place that uses it, and changing one means recompiling those users.
 */
using UnityEngine;

public class Constants {

    public class Generic {
        public const string GameName = "Moto Racing GP Championship";
        public const string IsFirstTime = "IsFirstTime";
        public const int ExperiencePerLevel = 1000;
    }

    /// <summary>
    /// Key strings only; each of these nine names has a member of the same name in DefaultValues
    /// holding its starting value.
    /// </summary>
    public class PlayerData {
        public const string PlayerName = "PlayerName";
        public const string Experience = "Experience";
        public const string Level = "PlayerLevel";
        public const string Rank = "Rank";
        public const string RankStars = "RankStars";
        public const string Logo = "logo";
        public const string Coins = "Coins";
        public const string Energy = "Energy";
        public const string Country = "Country";
    }

    /// <summary>
    /// Starting values paired by member name with the keys in PlayerData; all nine keys have an
    /// entry here.
    /// </summary>
    public class DefaultValues {
        public const string PlayerName = "Player name";
        public const int Experience = 0;
        public const int Level = 1;
        public const int Rank = 25;
        public const int RankStars = 0;
        public const string Logo = "Logo0";
        public const int Energy = 10;
        public const int Coins = 2500;
        public const string Country = "France";
    }

    /// <summary>
    /// Names handed to Controller_UI.Show, as ButtonPressed does. QuickRace contains a space and
    /// Race1 to Race4 are bare digits, so these are exact strings rather than identifiers.
    /// </summary>
    public class Scenes {
        public const string ControllersScene = "ControllersScene";
        public const string MainMenu = "MainMenu";
        public const string QuickRace = "Quick Race";
        public const string Championship = "Championship";
        public const string ChampionshipMenu = "ChampionshipMenu";
        public const string UpgradeMenu = "UpgradeMenu";
        public const string Career = "Career";
        public const string Ranked = "Ranked";
        public const string Training = "Training";
        public const string InGame = "InGame";
        public const string Loading = "Loading";
        public const string Race1 = "1";
        public const string Race2 = "2";
        public const string Race3 = "3";
        public const string Race4 = "4";

    }

    public class Tips {
        public const string Empty =
            "                                                                                                                ";
        public const string SpaceBetweenTips =
            "                                    ";

        /// <summary>
        /// Ends with a space so further text can follow directly.
        /// </summary>
        public const string Welcome = "Welcome to ";

        public const string Thank_You = "Thank you for playing our game!";

        public const string TipJose1 = "There are three control modes: Joystick, Gyroscope, and Pro. Find out which " +
                                       "suits you best.";

        public const string TipJose2 = "There are five different Game Modes.";

        public const string TipGartenor1 =
            "Log in Google Play (upper right icon) to store your record in the leaderboards!";
    }

    public class PopUps {
        public const string FirstTime = "FirstTime";
    }

    /// <summary>
    /// Prize amounts per difficulty, larger than the matching PriceForDiff amount at every level:
    /// Easy 2500 against 500, Normal 3500 against 750, Hard 5000 against 1000.
    /// </summary>
    public class PrizeForDiff {
        public const int Easy = 2500;
        public const int Normal = 3500;
        public const int Hard = 5000;
    }

    /// <summary>
    /// Price amounts per difficulty, matched by member name with PrizeForDiff.
    /// </summary>
    public class PriceForDiff {
        public const int Easy = 500;
        public const int Normal = 750;
        public const int Hard = 1000;
    }
}
