/*
 * Holds the player truck objects and a static selected-truck index.
 */
using UnityEngine;

public class TruckSwitchManager : MonoBehaviour
{
    public static int SELECTED_TRUCK;
    public GameObject[] playerCars;
}
