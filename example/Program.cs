// The start: Level lays out a level as the editor would; Main plays it and prints each job.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out one level: the bus at the origin carries Bombarment, Indicators and GameTimer, wired to
/// the missile, the camera, the panel with its text and the hidden indicator; JobTests derives from
/// it.
/// </summary>
public class Level
{
    public GameObject bus, missile, missileCamera, stop, panel, indicator;
    public Text timerText;

    public Level()
    {
        // Must come first, because each new GameObject adds itself to Engine.scene: clearing later
        // would drop this level's objects, and skipping it would leave the last level's objects
        // running.
        Engine.Load();
        bus = new GameObject { tag = "Player" };
        missileCamera = new GameObject { transform = { parent = bus.transform } };
        // Starts 5 units from the bus, which CircleMovement gets as its target point.
        missile = new GameObject { tag = "Missile", transform = { position = new Vector3(5, 0, 0) } };
        missile.AddComponent<CircleMovement>().targetPoint = bus.transform;
        stop = new GameObject();
        stop.AddComponent<BusStops>();
        panel = new GameObject();
        timerText = panel.AddComponent<Text>();
        indicator = new GameObject { activeSelf = false };
        var bombarment = bus.AddComponent<Bombarment>();
        bombarment.explosion = new GameObject();
        bombarment.Missile = missile;
        bombarment.MissileCamera = missileCamera;
        bombarment.missionFailedPanel = panel;
        bus.AddComponent<Indicators>().Indicator = indicator;
        var timer = bus.AddComponent<GameTimer>();
        timer.MissionFailedPannel = panel;
        timer.TimerText = timerText;
        timer.min = 1;
    }

    // Frames of 0.1 s, then what the jobs did.
    public void Run(float seconds, string step = "")
    {
        // Starting half a step in makes the frame count round(seconds / 0.1) despite float drift:
        // 2 gives 20 frames, 1.1 gives 11, and 0 gives none, so the call only prints.
        for (float t = 0.05f; t < seconds; t += 0.1f)
        {
            Engine.Frame(0.1f);
        }
        System.Console.WriteLine($"== {step}: timer {timerText.text}, missile {missile.activeSelf} {missile.transform.position}, stop {Engine.scene.Contains(stop)}, "
            + $"indicator {indicator.activeSelf}, panel {panel.activeSelf}, ads {Adsapi.Instance.interstitials}");
    }

    // Physics: other touches the bus, at other's position.
    public void Collide(string message, GameObject other)
    {
        // The one contact point sits at other's position, and SendMessage reaches each bus
        // component that has the named method.
        bus.SendMessage(message, new Collision { gameObject = other, contacts = new[] { new ContactPoint { point = other.transform.position } } });
    }

    public static void Main()
    {
        var level = new Level();
        level.Run(2, "missile circles");
        level.stop.SendMessage("OnTriggerEnter", new Collider { gameObject = level.bus });
        level.Run(1.1f, "bus entered the stop");
        level.Collide("OnCollisionEnter", level.missile);
        level.Run(0, "missile hits");
        level.Collide("OnCollisionExit", level.missile);
        level.Run(2.1f, "missile left, 2 s later");
        // Load empties the scene, but Time and Adsapi.Instance are static, so the clock, time
        // scale and ad count carry over from the first level.
        new Level().Run(120, "new level, time runs out");
    }
}
