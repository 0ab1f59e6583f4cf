/*
 * Fails the level on any physical collision, and plays or stops the shared effects sound while a
 * Player-tagged collider is inside its trigger.
 */
using UnityEngine;

public class CollideableObject : MonoBehaviour
{
    Transform transformPlayerCar;
    Collider m_Collider;
    // Start is called before the first frame update
    void Start()
    {
        m_Collider = GetComponent<Collider>();

        transformPlayerCar = GameObject.Find("busHolder").transform.GetChild(TruckSwitchManager.SELECTED_TRUCK);
    }

    /// <summary>
    /// The parameterless overload fires for every collision, whatever object is hit.
    /// </summary>
    void OnCollisionEnter()
    {
        GameManager.instance.levelFailed();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            SoundManager.instance.efxSource.Play();
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            SoundManager.instance.efxSource.Stop();
        }
    }

}
