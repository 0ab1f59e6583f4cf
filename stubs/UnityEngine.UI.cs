// A plain stand-in for Unity's UI: only what src/ calls.
using System;

namespace UnityEngine.UI;

public class Slider : Behaviour
{
    public float value;
}

public class Image : Behaviour
{
    public float fillAmount { get; set => field = Math.Clamp(value, 0, 1); }
}
