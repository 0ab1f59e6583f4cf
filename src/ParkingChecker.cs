/*
 * Turns the parking mesh green and shows the completion slider while the shared trigger count
 * equals 4, and otherwise turns the mesh white and hides the slider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ParkingChecker : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances; ParkingTrigger raises it on Player entry and lowers it on exit.
    /// </summary>
    public static int parkingCount;
    public MeshRenderer parkingMesh;

    public GameObject parkingCompleteSlider;

    private void Awake()
    {
        parkingCount = 0;
    }
    void Start()
    {
        parkingCompleteSlider.SetActive(false);
    }


    void Update()
    {
        if (parkingCount == 4)
        {
            StartCoroutine(ParkingCompleteRoutine());
        }
        else
        {
            // Runs each frame the count differs from 4, undoing the completion state.
            StopParkingRoutine();
        }
    }

    IEnumerator ParkingCompleteRoutine()
    {
        parkingMesh.material.SetColor("_Color", Color.green);
        parkingCompleteSlider.SetActive(true);

        yield return new WaitForSeconds(3);
    }

    public void StopParkingRoutine()
    {
        StopAllCoroutines();
        parkingMesh.material.SetColor("_Color", Color.white);
        parkingCompleteSlider.SetActive(false);

    }

}
