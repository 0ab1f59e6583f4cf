/*
 * Ends parking by hiding the checker's first child, disabling this audio, then completing the
 * level.
 */
using UnityEngine;

public class ParkingSlider : MonoBehaviour
{
    public void ParkingComplete()
    {
        FindObjectOfType<ParkingChecker>().transform.GetChild(0).gameObject.SetActive(false);
        GetComponent<AudioSource>().enabled = false;
        GameManager.instance.levelComplete();
    }
}
