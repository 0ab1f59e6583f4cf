/*
 * Each scenario runs against a freshly built level, because xUnit creates a new LevelTests per
 * fact, so the inherited constructor rebuilds the scene and replays Awake, OnEnable and Start
 * first. The tests then drive the scene as the engine would, stepping GameObject.Frame and sending
 * trigger or collision messages by name, and check panels, colors, audio and transforms.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Level
{
    [Fact]
    public void IntroCameraReachesTheWheelAndOKHandsOver()
    {
        // 200 frames at the stub's fixed 1/60 second each is about 3.3 seconds of play for the
        // intro camera.
        for (int i = 0; i < 200; i++)
        {
            GameObject.Frame();
        }
        var camera = carCamera.transform;
        Assert.Same(wheels[0].transform, camera.parent);
        Assert.InRange(camera.localPosition.Length(), 0, 0.1f);
        cameraManager.ObjectiveOKClick();
        Assert.Null(camera.parent);
        Assert.True(carCamera.GetComponent<RCC_CameraOrbit>().enabled);
        Assert.False(cameraManager.gameObject.activeSelf);
    }

    [Fact]
    public void ObstacleWarnsPlayersAndCollisionFails()
    {
        var warning = SoundManager.instance.efxSource;
        var cone = new GameObject("Cone").AddComponent<Collider>();
        // The cone has no tag, unlike the wheels, which are tagged Player, so it is expected not
        // to start the warning.
        obstacle.SendMessage("OnTriggerEnter", cone);
        Assert.False(warning.isPlaying);
        obstacle.SendMessage("OnTriggerEnter", wheels[0]);
        // With a wheel still inside, the cone leaving is expected to leave the warning playing.
        obstacle.SendMessage("OnTriggerExit", cone);
        Assert.True(warning.isPlaying);
        obstacle.SendMessage("OnTriggerExit", wheels[0]);
        Assert.False(warning.isPlaying);
        obstacle.SendMessage("OnCollisionEnter");
        Assert.True(failedPanel.activeSelf);
    }

    [Fact]
    public void FourWheelsInTurnTheSpotGreenAndCompleteTheLevel()
    {
        var colors = spot.parkingMesh.material.colors;
        // A collider that is not a wheel enters zone 0 first and is expected not to disturb the
        // parking check.
        zones[0].SendMessage("OnTriggerEnter", new GameObject("Cone").AddComponent<Collider>());
        Park();
        GameObject.Frame();
        Assert.Equal(Color.green, colors["_Color"]);
        Assert.True(spot.parkingCompleteSlider.activeSelf);
        // Update goes to the spot's object alone, outside a full frame.
        spot.gameObject.SendMessage("Update");
        zones[0].SendMessage("OnTriggerExit", wheels[0]);
        GameObject.Frame();
        Assert.Equal(Color.white, colors["_Color"]);
        Assert.False(spot.parkingCompleteSlider.activeSelf);
        slider.GetComponent<ParkingSlider>().ParkingComplete();
        Assert.False(zones[0].activeSelf);
        Assert.False(slider.GetComponent<AudioSource>().enabled);
        Assert.True(completePanel.activeSelf);
    }

    [Fact]
    public void FillFollowsTheSlider()
    {
        slider.value = 0.25f;
        GameObject.Frame();
        Assert.Equal(0.25f, fill.fillAmount);
        // 3 is outside the fill range, so the stub's fillAmount setter clamps it to 1.
        slider.value = 3;
        GameObject.Frame();
        Assert.Equal(1, fill.fillAmount);
    }

    [Fact]
    public void ArrowFacesItsTarget()
    {
        GameObject.Frame();
        var facing = spot.transform.position - arrow.transform.position;
        Assert.Equal(facing, arrow.transform.forward);
        arrow.SetTarget(null);
        // The target was cleared first, so moving the spot to the origin is expected to leave the
        // arrow's forward unchanged.
        spot.transform.localPosition = default;
        GameObject.Frame();
        Assert.Equal(facing, arrow.transform.forward);
    }

    [Fact]
    public void EnablingThePanelHidesTheHint()
    {
        // The constructor's OnEnable pass reached the objective panel, so the hint is expected to
        // be hidden already.
        Assert.False(hint.activeSelf);
        hint.SetActive(true);
        // The panel must go inactive before it is activated again, because SetActive sends
        // OnEnable only on a change from inactive to active.
        objectivePanel.SetActive(false);
        objectivePanel.SetActive(true);
        Assert.False(hint.activeSelf);
    }
}
