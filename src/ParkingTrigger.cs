/*
 * Raises the shared parking count when a Player-tagged collider enters this trigger and lowers it
 * on exit.
 */
using UnityEngine;

public class ParkingTrigger : MonoBehaviour
{
    private ParkingChecker parkingChecker;
    void Start()
    {
        parkingChecker = GetComponentInParent<ParkingChecker>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            ParkingChecker.parkingCount++;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Pairs with the increment above, so a Player leaving undoes its entry.
            ParkingChecker.parkingCount--;
        }
    }
}
