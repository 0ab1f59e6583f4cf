/*
 * Holds icon settings: sprite, interactivity, colour and a size defaulting to 15.
 */
using UnityEngine;

public class CreateIconAtRunTime : MonoBehaviour
{
    public Sprite sprite;
    public bool isInteractable;
    public Color color;
    public float iconSize = 15f;
}
