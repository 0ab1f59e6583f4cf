/*
 * Publishes the last-awoken SoundManager and its effects AudioSource statically.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;

    public AudioSource efxSource;

    void Awake()
    {
        instance = this;
    }
}
