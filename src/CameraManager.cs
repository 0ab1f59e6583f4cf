/*
 * Places the car camera on the selected truck's first wheel camera at start, easing it into place
 * frame by frame. When the objective is confirmed, it hands the camera to orbit control and hides
 * this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraManager : MonoBehaviour
{
    public GameObject carCamera;
    public TruckSwitchManager truckSwitchManager;

    RCC_WheelCamera[] wheelCameras;

    int m_currentCameraIndex = 0;

    // Start is called before the first frame update
    void Start()
    {
        m_currentCameraIndex = 0;

                // Set camera's first position to first wheel.
                wheelCameras = truckSwitchManager.playerCars[TruckSwitchManager.SELECTED_TRUCK].GetComponentsInChildren<RCC_WheelCamera>();
        // Index 0 requires the selected truck to have at least one RCC_WheelCamera child.
        ChangeCameraPosition(wheelCameras[m_currentCameraIndex].transform);
    }

    public void ObjectiveOKClick()
    {
        // Unparenting frees the camera from the wheel transform before the orbit script takes
        // control.
        carCamera.transform.SetParent(null);

        carCamera.GetComponent<RCC_CameraOrbit>().enabled = true;
        gameObject.SetActive(false);
    }

    void ChangeCameraPosition(Transform targetTransform)
    {
        StartCoroutine(ChangeCamRoutine(targetTransform, 0.5f));
    }
    
    IEnumerator ChangeCamRoutine(Transform targetTransform, float time)
    {
        bool reachedDestination = false;

        // Parenting first makes zero local position and identity local rotation equal the wheel
        // camera's own pose.
        carCamera.transform.SetParent(targetTransform);

        while (!reachedDestination)
        {
            float elapsedTime = Time.deltaTime;
            // Each frame covers deltaTime/time of the remaining gap, e.g. 0.0167/0.5 ≈ 0.033 at 60
            // fps, so the motion eases out rather than ending after exactly time seconds.
            float timeToMove = elapsedTime / time;

            carCamera.transform.localPosition = Vector3.Lerp(carCamera.transform.localPosition, Vector3.zero, timeToMove);
            carCamera.transform.localRotation = Quaternion.Lerp(carCamera.transform.localRotation, Quaternion.identity, timeToMove);

            // Position needs only to be within 0.1 units, but rotation must compare equal to
            // identity before the loop stops.
            if (Vector3.Distance(carCamera.transform.localPosition, Vector3.zero) <= 0.1f && carCamera.transform.localRotation == Quaternion.identity)
            {
                print("rotated");
                reachedDestination = true;
                break;
            }
            yield return null;
        }
    }
}
