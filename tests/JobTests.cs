/*
 * Checks each job against a fresh Level: Run advances whole 0.1 s frames, Collide and SendMessage
 * inject physics events, and the asserts read the resulting text, flags, ad count and time scale.
 * xUnit makes one instance per test, so each test gets its own Level, while Time and
 * Adsapi.Instance stay shared.
 */
using UnityEngine;
using Xunit;
using static Xunit.Assert;

// One class, as the engine stand-in's state is global.
public class JobTests : Level
{
    [Fact]
    public void GameTimer()
    {
        Run(49.5f);
        Equal("1 :10", timerText.text);
        Run(1);
        Equal("1 :09", timerText.text);
        Run(9);
        Equal("0 :59", timerText.text);
        // After 118.5 s the text is expected at 00:00, with the panel shown, one ad requested and
        // time stopped, so the next second changes nothing.
        Run(59);
        Equal("00:00", timerText.text);
        True(panel.activeSelf);
        Equal(1, Adsapi.Instance.interstitials);
        Equal(0, Time.timeScale);
        Run(1);
        Equal("00:00", timerText.text);
    }

    [Fact]
    public void Bombarment()
    {
        Collide("OnCollisionEnter", stop);
        Run(3);
        False(panel.activeSelf);
        NotNull(missileCamera.transform.parent);
        Collide("OnCollisionEnter", missile);
        // The newest scene object, expected to be the explosion, should sit where the missile hit.
        Equal(missile.transform.position, Engine.scene[^1].transform.position);
        Null(missileCamera.transform.parent);
        Run(1.9f);
        False(panel.activeSelf);
        // The panel is expected to appear between 1.9 and 2.1 s after the hit.
        Run(0.2f);
        True(panel.activeSelf);
        False(missile.activeSelf);
        Equal(0, Time.timeScale);
        new Level().Run(0.2f);
        Equal(1, Time.timeScale);
    }

    [Fact]
    public void BusStops()
    {
        stop.SendMessage("OnTriggerEnter", new Collider { gameObject = missile });
        Run(1.5f);
        stop.SendMessage("OnTriggerEnter", new Collider { gameObject = bus });
        Run(0.9f);
        Contains(stop, Engine.scene);
        Run(0.2f);
        DoesNotContain(stop, Engine.scene);
    }

    [Fact]
    public void CircleMovement()
    {
        Run(3);
        var p = missile.transform.position;
        True(p.z > 2);
        InRange(p.x * p.x + p.z * p.z, 24f, 26f);
    }

    [Fact]
    public void Indicators()
    {
        Collide("OnCollisionEnter", stop);
        False(indicator.activeSelf);
        Collide("OnCollisionEnter", missile);
        True(indicator.activeSelf);
        Collide("OnCollisionExit", missile);
        False(indicator.activeSelf);
    }
}
