// The engine's part: builds one level's scene, wired as in the editor, and loads it.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Level
{
    /// <summary>
    /// These are kept in fields so that Play, Park and derived classes such as the tests can reach
    /// the built objects after the constructor returns.
    /// </summary>
    public GameObject completePanel, failedPanel, carCamera, obstacle, objectivePanel, hint;
    public Collider[] wheels = new Collider[4];
    public GameObject[] zones = new GameObject[4];
    public CameraManager cameraManager;
    public ParkingChecker spot;
    public Slider slider;
    public Image fill;
    public LookAt arrow;

    public Level()
    {
        // GameObject.scene is static, so without this clear each new Level would keep the previous
        // level's objects, and Frame would go on updating them.
        GameObject.scene.Clear();
        var gameManager = Make("GameManager").AddComponent<GameManager>();
        gameManager.levelCompletePanel = completePanel = Make("LevelComplete");
        gameManager.levelFailedPanel = failedPanel = Make("LevelFailed");
        // The panels are hidden before the startup pass, which skips inactive objects, so they get
        // no Awake or Start there; a later SetActive(true) sends them only OnEnable.
        completePanel.SetActive(false);
        failedPanel.SetActive(false);
        var sound = Make("SoundManager");
        sound.AddComponent<SoundManager>().efxSource = sound.AddComponent<AudioSource>();

        var trucks = Make("busHolder").AddComponent<TruckSwitchManager>();
        trucks.playerCars = new[] { Make("Truck", trucks.gameObject) };
        spot = Make("ParkingSpot").AddComponent<ParkingChecker>();
        spot.transform.localPosition = new Vector3(10, 0, 20);
        spot.parkingMesh = spot.gameObject.AddComponent<MeshRenderer>();
        // Wheel i and zone i share an index, and Park pairs wheels[i] with zones[i], so both
        // arrays must stay in the same order.
        for (int i = 0; i < 4; i++)
        {
            var wheel = Make("Wheel" + i, trucks.playerCars[0]);
            wheel.tag = "Player";
            wheels[i] = wheel.AddComponent<Collider>();
            wheel.AddComponent<RCC_WheelCamera>();
            zones[i] = Make("Zone" + i, spot.gameObject);
            zones[i].AddComponent<ParkingTrigger>();
        }
        carCamera = Make("CarCamera");
        carCamera.transform.localPosition = new Vector3(0, 5, -10);
        carCamera.AddComponent<RCC_CameraOrbit>().enabled = false;
        cameraManager = Make("CameraManager").AddComponent<CameraManager>();
        cameraManager.carCamera = carCamera;
        cameraManager.truckSwitchManager = trucks;

        var completeSlider = spot.parkingCompleteSlider = Make("CompleteSlider");
        completeSlider.AddComponent<ParkingSlider>();
        completeSlider.AddComponent<AudioSource>();
        slider = completeSlider.AddComponent<Slider>();
        fill = Make("Fill").AddComponent<Image>();
        fill.gameObject.AddComponent<FillImageFromSlider>().slider = slider;

        obstacle = Make("Obstacle");
        obstacle.AddComponent<Collider>();
        obstacle.AddComponent<CollideableObject>();
        arrow = Make("Arrow").AddComponent<LookAt>();
        arrow.m_target = spot.transform;
        objectivePanel = Make("ObjectivePanel");
        // The chained assignment makes hint the same object that the panel script is told to
        // disable.
        objectivePanel.AddComponent<DisableObjectOnEnable>().objectToDisable = hint = Make("Hint");

        // Each message reaches every active object before the next message begins, giving Awake,
        // then OnEnable, then Start, because AddComponent here runs none of them.
        foreach (var message in new[] { "Awake", "OnEnable", "Start" })
        {
            GameObject.scene.FindAll(o => o.activeSelf).ForEach(o => o.SendMessage(message));
        }
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        var made = new GameObject(name);
        made.transform.SetParent(parent?.transform);
        return made;
    }

    public static void Main() => new Level().Play();

    public void Park()
    {
        for (int i = 0; i < 4; i++)
        {
            // Each wheel's collider goes to its own zone, in index order 0 to 3.
            zones[i].SendMessage("OnTriggerEnter", wheels[i]);
        }
    }

    void Play()
    {
        // Frames are stepped with no limit until the camera is within 0.1 of its parent's origin;
        // it starts at (0, 5, -10), a length of about 11.18.
        while (carCamera.transform.localPosition.Length() > 0.1f)
        {
            GameObject.Frame();
        }
        cameraManager.ObjectiveOKClick();
        Park();
        // One frame after parking runs Update and the coroutines once before the color is read.
        GameObject.Frame();
        // The indexer throws KeyNotFoundException if nothing has set _Color.
        Console.WriteLine($"Parked: {spot.parkingMesh.material.colors["_Color"]}");
        slider.GetComponent<ParkingSlider>().ParkingComplete();
        Console.WriteLine($"Level complete: {completePanel.activeSelf}");
    }
}
