/*
 * Copies the slider's value into this object's Image fill amount every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class FillImageFromSlider : MonoBehaviour
{
    public Slider slider;
    Image image;

    void Awake()
    {
        image = GetComponent<Image>();
    }

    private void Update()
    {
        image.fillAmount = slider.value;
    }
}
