/*
 * Runs the game's scripts outside an editor. The constructor builds, the way a loaded scene would,
 * one object carrying every controller, a race clock, a track collider, a bike-and-camera rig and
 * a delayed start sign. It fills the fields an Inspector would hold, then plays one frame so every
 * Start runs. Run turns each argument into either a host action (engine time, clock, bike
 * position, loader choice) or a ButtonPressed press. State reads back the scene, mode, coins,
 * clock, speed, field of view and sign, and Main applies the arguments in order, printing State
 * after each.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the host's part: builds the controllers scene and the race scene's objects as Unity would
/// load them, sets what an Inspector would hold, then plays frames and presses buttons.
/// </summary>
public class Host {
    /// <summary>
    /// Main prints this and exits with 1 when an argument throws ArgumentException or
    /// FormatException.
    /// </summary>
    public const string Usage = "Arguments: a ButtonPressed.myButton name, bike:N, rider:N, down:S, up:S, add:S, wait:S, off, on";

    public readonly ButtonPressed Button;
    public readonly TicTacBum Clock;
    public readonly Rigidbody Bike;
    public readonly Camera Camera;
    public readonly GameObject Sign;
    public readonly WaitToDo Wait;

    public Host() {
        GameObject controllers = new GameObject();
        // All controllers share one active object, so each one's Awake runs as it is added, in
        // this order.
        controllers.AddComponent<Controller_Init>();
        controllers.AddComponent<Adman>();
        controllers.AddComponent<Controller_UI>();
        controllers.AddComponent<Controller_Game>();
        Controller_Shop shop = controllers.AddComponent<Controller_Shop>();
        // Prices are indexed by number: bike 0 costs 1000 and rider 1 costs 1500. They are set
        // after Awake, so they only matter to later purchases.
        shop.BikePrices = new[] { 1000, 2000 };
        shop.RiderPrices = new[] { 500, 1500 };
        controllers.AddComponent<Controller_Career>();
        controllers.AddComponent<Controller_Ranked>();
        controllers.AddComponent<Controller_ChampionShip>();
        Controller_3DAssetLoader loader = controllers.AddComponent<Controller_3DAssetLoader>();
        // Two bikes and two riders, as many as there are prices.
        loader.Bikes = new List<GameObject> { new GameObject(), new GameObject() };
        loader.Riders = new List<GameObject> { new GameObject(), new GameObject() };
        Button = new GameObject().AddComponent<ButtonPressed>();

        Camera = new GameObject().AddComponent<Camera>();
        Clock = new GameObject().AddComponent<TicTacBum>();
        Clock.Times = new GameObject().AddComponent<Text>();
        Clock.plus = new GameObject();
        Clock.plus.AddComponent<Text>();
        // The plus label starts hidden; the clock test expects add to show it and time to hide it
        // again.
        Clock.plus.SetActive(false);

        // A layer 15 box centred on the origin, 10 wide and 100000 long. Its half width is 5, so
        // the bike at x 0 is over it and "off" at x 20 is beside it.
        GameObject track = new GameObject { layer = 15 };
        track.AddComponent<BoxCollider>().size = new Vector3(10, 1, 100000);
        GameObject rig = new GameObject();
        // The rig stays inactive until its children and the VanishChildrens fields are set, so
        // that component wakes only when the rig turns on, with Bike and Childrens already filled.
        rig.SetActive(false);
        Bike = new GameObject().AddComponent<Rigidbody>();
        Bike.transform.parent = rig.transform;
        Bike.transform.position = new Vector3(0, 1, 0);
        // 20 along z is the speed the off-track test starts from.
        Bike.velocity = new Vector3(0, 0, 20);
        Bike.gameObject.AddComponent<TikiTiki>().Player = Bike.gameObject.AddComponent<BikeControl>();
        Camera.transform.parent = rig.transform;
        Camera.transform.position = new Vector3(0, 3, -5);
        Camera.transform.eulerAngles = new Vector3(10, 0, 0);
        VanishChildrens vanish = rig.AddComponent<VanishChildrens>();
        vanish.Bike = Bike.transform;
        vanish.Childrens = new[] { Camera.transform };
        rig.SetActive(true);

        Sign = new GameObject();
        Sign.SetActive(false);
        Wait = new GameObject().AddComponent<WaitToDo>();
        // The WaitToDo test expects the sign to turn on once these 3 seconds have passed.
        Wait.time = 3;
        Wait.to = true;
        Wait.go = Sign;
        // One frame runs every Start before any argument, so State already shows the scene opened
        // at start-up.
        Engine.Frame();
    }

    /// <summary>
    /// Runs one argument; an unknown one throws ArgumentException or FormatException.
    /// </summary>
    public void Run(string arg) {
        string[] parts = arg.Split(':');
        // The text after the first colon is parsed with the invariant culture, so "wait:0.2" gives
        // 0.2. With no colon the value is 0, a third part is ignored, and text that is not a
        // number throws FormatException.
        float value = parts.Length > 1 ? float.Parse(parts[1], CultureInfo.InvariantCulture) : 0;
        Vector3 position = Bike.transform.position;
        switch (parts[0]) {
            // The cast truncates, so "bike:1.9" picks bike 1.
            case "bike": Controller_3DAssetLoader.instance.ActiveBike = (int)value; break;
            case "rider": Controller_3DAssetLoader.instance.ActiveRider = (int)value; break;
            case "down": SuperChronos.CastInitTime(value, SuperChronos.timeModes.decrease); break;
            case "up": SuperChronos.CastInitTime(value, SuperChronos.timeModes.increase); break;
            case "add": SuperChronos.CastGetTime(value); break;
            // Play rounds to whole frames of 0.02 s, so "wait:0.2" plays 10 frames.
            case "wait": Engine.Play(value); break;
            // Only x moves; the height and the distance travelled are kept.
            case "off": Bike.transform.position = new Vector3(20, position.y, position.z); break;
            case "on": Bike.transform.position = new Vector3(0, position.y, position.z); break;
            default:
                // Any other argument, colon and all, must name a myButton value. Enum.Parse is
                // case-sensitive and throws ArgumentException otherwise, which Main turns into the
                // usage text.
                Button.Button = Enum.Parse<ButtonPressed.myButton>(arg);
                Button.OnPress();
                break;
        }
    }

    public string State() {
        return "scene " + SceneManager.GetActiveScene().name + ", mode " + Controller_Game.instance.CurrentGameMode
            + ", coins " + PlayerPrefs.GetInt(Constants.PlayerData.Coins, Constants.DefaultValues.Coins)
            + ", clock " + Clock.Times.text + ", speed " + Bike.velocity.magnitude.ToString("0.0")
            + ", field of view " + Camera.fieldOfView + ", start sign " + (Sign.activeSelf ? "on" : "off");
    }

    static int Main(string[] args) {
        // Makes the numbers in State print with '.' whatever the machine's culture.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Host host = new Host();
        foreach (string arg in args) {
            try {
                host.Run(arg);
            } catch (Exception e) when (e is ArgumentException || e is FormatException) {
                Console.WriteLine(Usage);
                return 1;
            }
            Console.WriteLine(arg + ": " + host.State());
        }
        return 0;
    }
}
