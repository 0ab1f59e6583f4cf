// Plain stand-ins for the two camera scripts of the car controller package.
using UnityEngine;

public class RCC_WheelCamera : MonoBehaviour;

public class RCC_CameraOrbit : MonoBehaviour;
