// The start: plays the engine's part for the splash and a level as its scene holds it.
using System;
using System.Linq;
using SWS;
using UnityEngine;
using UnityEngine.UI;

public class Level
{
    /// <summary>
    /// Both cars carry the Player tag and are switched off in the constructor; the car argument, 0
    /// or 1, picks which one the orbit camera looks at and which one Player returns.
    /// </summary>
    public GameObject[] cars = { new() { tag = "Player" }, new() { tag = "Player" } };
    public GameObject gate = new(), spot = new(), cube = new(), arrowOff = new(), arrowOn = new(),
        traffic = new() { tag = "trafic" }, orbit = new(), timer = new(), panel = new(), image = new();
    public RCC_Camera cam = new GameObject().AddComponent<RCC_Camera>();
    public Text text = new();
    /// <summary>
    /// The objects that Frame drives, in the order their messages go out. Traffic, cube, both
    /// arrows, panel, image and the camera's object are not in it, so they change only when a
    /// message is sent to them directly.
    /// </summary>
    readonly GameObject[] scene;

    /// <summary>
    /// Main_Menu's static level and car are set before Start is sent at the end, so every script
    /// already sees the choice when it starts. A car other than 0 or 1 makes cars[car] throw.
    /// </summary>
    public Level(int level, int car)
    {
        Main_Menu.levlnum = level;
        Main_Menu.Car_Count = car;
        foreach (var c in cars)
        {
            // Player looks up this Collider, so without it Player would give null.
            c.AddComponent<Collider>();
            c.AddComponent<addforce>();
            c.SetActive(false);
        }
        // Moves the second car so that the two cars do not share the origin.
        cars[1].transform.position = new Vector3(5, 0, 0);
        var pick = new GameObject().AddComponent<cameraSwitch>();
        (pick.cam, pick.cars) = (cam, cars);
        orbit.AddComponent<cameramovemont>().lookAt = cars[car].transform;
        // The Animator goes on the gate itself, so Main and the tests can read it back with
        // GetComponent<Animator>.
        gate.AddComponent<gateopen>().anm = gate.AddComponent<Animator>();
        var park = spot.AddComponent<carparking>();
        (park.parkingcubeof, park.arrowof, park.arrowon) = (cube, arrowOff, arrowOn);
        // The parking spot starts with the off arrow shown and the on arrow hidden.
        arrowOn.SetActive(false);
        traffic.AddComponent<Rigidbody>();
        var t = timer.AddComponent<TimerGame>();
        (t.TimerText, t.Faild_penal1, t.timeimage, t.cartime) = (text, panel, image, timer);
        // Twenty limits of 10, 20 and so on up to 200 seconds: index i holds 10 × (i + 1), so
        // index 4 holds 50.
        t.LevelTime = Enumerable.Range(1, 20).Select(n => 10f * n).ToArray();
        panel.SetActive(false);
        image.SetActive(false);
        scene = new[] { cars[0], cars[1], pick.gameObject, orbit, gate, spot, timer };
        // Start goes out only after every field is wired, and in scene order.
        foreach (var o in scene) o.SendMessage("Start");
    }

    /// <summary>
    /// Reads the static Car_Count on each call, so it follows the most recent Level built, not
    /// necessarily this one.
    /// </summary>
    public Collider Player => cars[Main_Menu.Car_Count].GetComponent<Collider>();

    /// <summary>
    /// With timeScale at 0.5, Frame(40) gives deltaTime 20. Every object gets Update before any
    /// object gets LateUpdate.
    /// </summary>
    public void Frame(float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        foreach (var m in new[] { "Update", "LateUpdate" })
            foreach (var o in scene)
                if (o.activeSelf && o.GetComponent<MonoBehaviour>().enabled) o.SendMessage(m);
    }

    public static void Splash() => new GameObject().AddComponent<sene>().gameObject.SendMessage("Start");

    static void Main(string[] a)
    {
        Splash();
        Console.WriteLine($"splash: scene {Application.loadedLevel} loaded");
        var l = new Level(int.Parse(a[0]), int.Parse(a[1]));
        // The third argument sets Mouse X, and each later argument overwrites Mouse Y. They last
        // one frame only, because the loop below clears the axes.
        for (int i = 2; i < a.Length; i++) Input.axes[i == 2 ? "Mouse X" : "Mouse Y"] = float.Parse(a[i]);
        var t = l.timer.GetComponent<TimerGame>();
        // Runs at most five 40-second frames, stopping early once TimerGame is disabled or the
        // failure panel shows.
        for (int n = 0; n < 5 && t.enabled && !l.panel.activeSelf; n++)
        {
            l.Frame(40);
            Input.axes.Clear();
            Console.WriteLine($"timer {l.text.text}, on: {t.enabled}");
        }
        var car = l.Player.gameObject;
        var anm = l.gate.GetComponent<Animator>();
        l.gate.SendMessage("OnTriggerEnter", l.Player);
        // The gate is read between enter and exit, so it shows its state while the player is
        // inside.
        var open = anm.GetBool("IsOpen");
        l.gate.SendMessage("OnTriggerExit", l.Player);
        car.SendMessage("OnCollisionEnter", new Collision { gameObject = l.traffic });
        l.spot.SendMessage("OnTriggerStay", l.Player);
        Console.WriteLine($"""
            car {a[1]} on: {car.activeSelf}, other car: {l.cars[1 - Main_Menu.Car_Count].activeSelf}, followed: {l.cam.playerCar == car.transform}
            orbit camera at {l.orbit.transform.position}
            gate open: {open}, then: {anm.GetBool("IsOpen")}
            traffic velocity {l.traffic.GetComponent<Rigidbody>().velocity}
            parked: cube {l.cube.activeSelf}, arrows {l.arrowOff.activeSelf} and {l.arrowOn.activeSelf}
            failure panel {l.panel.activeSelf}, time scale {Time.timeScale}, volume {AudioListener.volume}
            """);
    }
}
