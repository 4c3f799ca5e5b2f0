/*
 * Builds one level in memory: it creates the level's objects, attaches the game's scripts, fills
 * each script's public fields with those objects, and hides the three panels. Because every
 * GameObject registers itself with Host when it is constructed, a LevelScene must be built after
 * any Host.Clear, or its objects are dropped. Run advances time in tenth-of-a-second frames
 * through Host.RunFrame. Enter plays what a physics contact would do: it moves a body onto a
 * trigger, delivers OnTriggerEnter and runs one frame. CameraOn reports which bus cameras are
 * active, so callers can check camera switches as a single string.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What a level's scene holds: its objects with the game's scripts on them, public fields wired as
/// the scene wires them, and the panels hidden.
/// </summary>
public class LevelScene
{
    //build settings
    public static readonly string[] BuildOrder =
    {
        "MainMenu", "Bus Selection", "Level Selection", "Level 1", "Level 2", "Level 3", "Level 4", "Level 5",
        "Level 6", "Level 7", "Level 8", "Level 9", "Level 10", "Level 11", "Level 12", "Level 13", "Level 14", "Level 15"
    };

    //bus and cameras
    public GameObject Bus = new GameObject("Bus") { tag = "MyBus" };
    /// <summary>
    /// All three bus cameras start active. CameraOn lists every active one, so a check that expects
    /// a single name depends on the scripts having switched the others off.
    /// </summary>
    public GameObject PassengerCamera = new GameObject("PassengerCamera");
    public GameObject RCCMainCamera = new GameObject("RCCMainCamera");
    public GameObject PassengerBusStopCamera = new GameObject("PassengerBusStopCamera");
    public GameObject MapCamera = new GameObject("MapCamera");

    //passengers and stops
    public GameObject NewMale = Passenger("NewMale", "Untagged");
    public GameObject NewMale2 = Passenger("NewMale2", "Untagged");
    public GameObject Female = Passenger("Female", "Female");
    public GameObject Male = Passenger("Male", "Male");
    public GameObject Female2 = Passenger("Female2", "Female2");
    /// <summary>
    /// The particle object starts active. LevelTests expects it to be inactive once the bus has
    /// entered the drop stop.
    /// </summary>
    public GameObject ParticleSystemBusStation = new GameObject("ParticleSystemBusStation");
    /// <summary>
    /// The object is named "DropPassengersCube" while the field is DropStop, so a search by name
    /// must use the object's name.
    /// </summary>
    public GameObject DropStop = new GameObject("DropPassengersCube");
    public GameObject PickCube = new GameObject("PickPassengersCube");
    public GameObject DroppedPassengers = new GameObject("DroppedPassengers");
    public GameObject WaitingPassengers = new GameObject("WaitingPassengers");
    public GameObject Finish = new GameObject("Finish");

    //gameplay ui
    public GameObject ForwardToggleButton = new GameObject("ForwardToggleButton") { tag = "ForwardToggleButton" };
    public GameObject ReverseToggleButton = new GameObject("ReverseToggleButton") { tag = "ReverseToggleButton" };
    public GameObject GasButton = new GameObject("GasButton") { tag = "GasButton" };
    public GameObject BrakeButton = new GameObject("BrakeButton") { tag = "BrakeButton" };
    public GameObject Gameplay = new GameObject("Gameplay");
    public GameObject TimerBar = new GameObject("TimerBar");
    public GameObject TimerText = new GameObject("TimerText");

    //panels
    public GameObject PauseMenuPanel = new GameObject("PauseMenuPanel");
    public GameObject LevelFailedPanel = new GameObject("LevelFailedPanel");
    public GameObject LevelCompletedPanel = new GameObject("LevelCompletedPanel");

    /// <summary>
    /// Field initializers have created every object before this body runs, so each reference
    /// assigned here is to a registered object. No script's Start runs yet, because Host starts
    /// behaviours only inside RunFrame.
    /// </summary>
    public LevelScene()
    {
        Bus.AddComponent<Rigidbody>();
        // The bus needs a Collider because Enter hands body.GetComponent<Collider>() to
        // OnTriggerEnter. Without one, the trigger scripts would receive null.
        Bus.AddComponent<Collider>();
        // The initial material is named "Bus". LevelTests expects this name to remain when
        // selectBus is 0, and to be replaced by one of the four colour materials for values 1 to
        // 4.
        Bus.AddComponent<MeshRenderer>().material = new Material { name = "Bus" };
        var wait = Bus.AddComponent<BusWait>();
        wait.MyBus = Bus;
        wait.PassengerCamera = PassengerCamera;
        wait.RCCMainCamera = RCCMainCamera;
        wait.PassengerBusStopCamera = PassengerBusStopCamera;
        wait.BusMaterialRed = new Material { name = "Red" };
        wait.BusMaterialYellow = new Material { name = "Yellow" };
        wait.BusMaterialGreen = new Material { name = "Green" };
        wait.BusMaterialBlue = new Material { name = "Blue" };
        // The map camera follows the bus transform. LevelTests expects it to copy the target's x
        // and z while keeping its own height.
        MapCamera.AddComponent<CameraFollow>().target = Bus.transform;

        // The stops lie on one line at z 50. The dropped group starts on the drop stop, and the
        // waiting group starts 6 units past the pick cube. LevelTests expects one second of
        // walking to take the waiting group from x 12 to 11.
        DropStop.transform.position = new Vector3(0, 0, 50);
        PickCube.transform.position = new Vector3(6, 0, 50);
        DroppedPassengers.transform.position = new Vector3(0, 0, 50);
        WaitingPassengers.transform.position = new Vector3(12, 0, 50);
        Finish.transform.position = new Vector3(0, 0, 120);

        // The drop script is given its own object's transform as DropPassengersCube, so it sits on
        // the trigger that Enter(DropStop, ...) fires.
        var drop = DropStop.AddComponent<DropPassengersCubeScript>();
        drop.NewMale = NewMale;
        drop.NewMale2 = NewMale2;
        drop.PassengerCamera = PassengerCamera;
        drop.RCCMainCamera = RCCMainCamera;
        drop.PassengerBusStopCamera = PassengerBusStopCamera;
        drop.ParticleSystemBusStation = ParticleSystemBusStation;
        drop.bus = Bus;
        drop.DropPassengersCube = DropStop.transform;

        // Movement sits on the dropped group but is pointed at the pick cube. After one 0.1-second
        // frame, LevelTests expects the group at x 0.1, heading from x 0 toward x 6.
        var movement = DroppedPassengers.AddComponent<Movement>();
        movement.PickPassengersCube = PickCube.transform;
        movement.NewMale = NewMale;
        movement.NewMale2 = NewMale2;
        movement.bus = Bus;
        movement.PassengerCamera = PassengerCamera;
        movement.RCCMainCamera = RCCMainCamera;
        movement.PassengerBusStopCamera = PassengerBusStopCamera;
        movement.ParticleSystemBusStation = ParticleSystemBusStation;

        // The pick script sits on WaitingPassengers, so entering that object, not PickCube, is
        // what reaches its OnTriggerEnter.
        var pick = WaitingPassengers.AddComponent<PickPassengerCubeScript>();
        pick.PickPassengersCube = PickCube.transform;
        pick.MyBus = Bus;
        pick.Female = Female;
        pick.Male = Male;
        pick.Female2 = Female2;

        Finish.AddComponent<TriggerLevelCompleteScript>().LevelCompletedPanel = LevelCompletedPanel;
        // LevelUnlock gets no wired fields and sits on its own object. It learns of a win only
        // through TriggerLevelCompleteScript's static levelcompleted flag.
        new GameObject("LevelUnlock").AddComponent<LevelUnlock>();

        Gameplay.AddComponent<GameplayScript>().PauseMenuPanel = PauseMenuPanel;
        var timer = TimerBar.AddComponent<TimerScript>();
        // TimerBar holds both the TimerScript and the Image it fills, while the Text sits on a
        // separate object. Tests therefore read fillAmount through TimerBar and the countdown text
        // through TimerText.
        timer.TimerBarImage = TimerBar.AddComponent<Image>();
        timer.timeText = TimerText.AddComponent<Text>();
        timer.LevelFailedPanel = LevelFailedPanel;

        // Each panel carries its own script, which is handed that same panel to hide.
        // LevelCompletedScript is given no field at all.
        PauseMenuPanel.AddComponent<PauseMenuScript>().PauseMenuPanel = PauseMenuPanel;
        LevelFailedPanel.AddComponent<LevelFailedScript>().LevelFailedPanel = LevelFailedPanel;
        LevelCompletedPanel.AddComponent<LevelCompletedScript>();
        // The panels are hidden only after all wiring is done. Host starts a behaviour only once
        // its object is active, so each panel script's Start waits until a frame runs after
        // SetActive(true).
        PauseMenuPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        LevelCompletedPanel.SetActive(false);
    }

    /// <summary>Runs frames of a tenth of a second for the given seconds.</summary>
    public static void Run(float seconds)
    {
        // The frame count is seconds times ten, rounded to the nearest even number on a tie. For
        // example, 4.9 gives 49 frames and 0.25 gives Round(2.5) = 2. Zero or negative seconds run
        // no frames.
        for (int frame = 0; frame < System.Math.Round(seconds * 10); frame++) Host.RunFrame(0.1f);
    }

    /// <summary>
    /// The physics' part: moves the body onto the trigger, sends OnTriggerEnter with its collider,
    /// and runs a frame.
    /// </summary>
    public void Enter(GameObject trigger, GameObject body)
    {
        // The body is moved first so that any script reading positions during OnTriggerEnter sees
        // it on the trigger.
        body.transform.position = trigger.transform.position;
        // SendMessage calls OnTriggerEnter on every MonoBehaviour on the trigger object.
        trigger.SendMessage("OnTriggerEnter", body.GetComponent<Collider>());
        // One frame lets Update and any coroutines react before the caller checks state.
        Run(0.1f);
    }

    /// <summary>The names of the bus cameras that are on.</summary>
    public string CameraOn => string.Join(", ", new[] { PassengerCamera, RCCMainCamera, PassengerBusStopCamera }.Where(c => c.activeSelf).Select(c => c.name));

    /// <summary>
    /// This is static because field initializers cannot call instance methods.
    /// </summary>
    static GameObject Passenger(string name, string tag)
    {
        var passenger = new GameObject(name) { tag = tag };
        passenger.AddComponent<Animation>();
        passenger.AddComponent<Collider>();
        return passenger;
    }
}
