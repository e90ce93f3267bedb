/*
 * xUnit facts that drive a Level through sent messages and simulated frames, then compare the
 * state of its objects. Some facts use the field l and others build their own Level. Main_Menu's
 * choice, Input.axes, Time.timeScale and AudioListener.volume are static, so whatever one fact
 * leaves in them carries into the facts that run after it.
 */
using SWS;
using UnityEngine;
using Xunit;

public class Tests
{
    /// <summary>
    /// Allows a distance of 0.01, because positions come out of float rotations. On failure it
    /// shows the actual vector.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.01f, $"{actual}");

    /// <summary>
    /// A collider on an untagged object that belongs to no Level.
    /// </summary>
    static Collider Stranger() => new GameObject().AddComponent<Collider>();

    /// <summary>
    /// xUnit builds a new instance for each fact, so each fact gets its own Level for level 3 and
    /// car 0.
    /// </summary>
    readonly Level l = new(3, 0);

    [Fact]
    public void SplashLoadsSceneOne()
    {
        Level.Splash();
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void PickedCarIsOnAndFollowed()
    {
        var l = new Level(3, 1);
        Assert.Equal((false, true), (l.cars[0].activeSelf, l.cars[1].activeSelf));
        Assert.Same(l.cars[1].transform, l.cam.playerCar);
    }

    [Fact]
    public void OrbitFollowsMouseWithPitchHeld()
    {
        (Input.axes["Mouse X"], Input.axes["Mouse Y"]) = (90, 80);
        l.Frame(1);
        Near(new Vector3(-6.43f, 7.66f, 0), l.orbit.transform.position);
        (Input.axes["Mouse X"], Input.axes["Mouse Y"]) = (0, -100);
        // The axes are overwritten, not cleared, and the second frame starts from the result of
        // the first, so the expected values hold only in this order.
        l.Frame(1);
        Near(new Vector3(-10, 0, 0), l.orbit.transform.position);
        // (1, 0, 0) is the direction from (−10, 0, 0) to car 0, which sits at the origin.
        Near(new Vector3(1, 0, 0), l.orbit.transform.forward);
    }

    [Fact]
    public void GateOpensWhilePlayerInside()
    {
        var anm = l.gate.GetComponent<Animator>();
        l.gate.SendMessage("OnTriggerEnter", Stranger());
        Assert.False(anm.GetBool("IsOpen"));
        l.gate.SendMessage("OnTriggerEnter", l.Player);
        Assert.True(anm.GetBool("IsOpen"));
        l.gate.SendMessage("OnTriggerExit", l.Player);
        Assert.False(anm.GetBool("IsOpen"));
    }

    [Fact]
    public void CarShovesTrafficOnly()
    {
        // Near checks the total velocity, so any impulse from this untagged collision would also
        // show up in it.
        l.Player.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject() });
        l.Player.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = l.traffic });
        Near(new Vector3(0, 0, 100), l.traffic.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void SpotMarksOnlyPlayerParked()
    {
        l.spot.SendMessage("OnTriggerStay", Stranger());
        // The cube stays on because the collider was not the player's.
        Assert.True(l.cube.activeSelf);
        l.spot.SendMessage("OnTriggerStay", l.Player);
        Assert.Equal((false, false, true), (l.cube.activeSelf, l.arrowOff.activeSelf, l.arrowOn.activeSelf));
    }

    [Fact]
    public void TimerCountsDownAndFailsOnceOnTimedLevels()
    {
        var l = new Level(12, 0);
        l.Frame(55.5f);
        // The text fits a 120 s limit, which is LevelTime[11] for level 12: 120 − 55.5 leaves 64.5
        // s, shown as 01:04, and the next 64.5 s uses it up.
        Assert.Equal(("01:04", true, false), (l.text.text, l.image.activeSelf, l.panel.activeSelf));
        l.Frame(64.5f);
        // This timeScale and volume stay set for any fact that runs later.
        Assert.Equal((true, 0.001f, 0f), (l.panel.activeSelf, Time.timeScale, AudioListener.volume));
        l.panel.SetActive(false);
        // At a timeScale of 0.001 this frame lasts 0.001 s. The panel staying hidden shows that
        // the failure fires once.
        l.Frame(1);
        Assert.Equal((false, "00:00"), (l.panel.activeSelf, l.text.text));
    }

    [Fact]
    public void TimerIdlesOutsideTimedLevels()
    {
        var first = new Level(1, 0);
        first.Frame(1);
        Assert.False(first.timer.GetComponent<TimerGame>().enabled);
        var l = new Level(5, 0);
        l.Frame(1);
        // 50 equals LevelTime[4], which is 10 × 5. The text is never written, so it stays null.
        Assert.Equal((null, 50f), (l.text.text, l.timer.GetComponent<TimerGame>().Timer));
    }
}
