/*
 * Deactivates the assigned object each time this component becomes enabled.
 */
using UnityEngine;

public class DisableObjectOnEnable : MonoBehaviour
{
    public GameObject objectToDisable;

    private void OnEnable()
    {
        objectToDisable.SetActive(false);
    }

}
