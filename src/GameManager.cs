/*
 * Holds the last-awoken GameManager in a static instance and shows the complete or failed panel on
 * request.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    public GameObject levelCompletePanel, levelFailedPanel;

    void Awake()
    {
        instance = this;
    }

    public void levelComplete()
    {
        levelCompletePanel.SetActive(true);
    }

    public void levelFailed()
    {
        levelFailedPanel.SetActive(true);
    }
}
