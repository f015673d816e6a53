// Stand-in for the third-party car-controller asset: components with just the members VehicalController uses.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour { }

public class RCC_CameraConfig : MonoBehaviour { }

public class RCC_Camera : MonoBehaviour
{
    public static RCC_Camera RCC_Camera_Ins;
    public float TPSDistance, TPSHeight, TPSPitchAngle;

    private void Awake()
    {
        RCC_Camera_Ins = this;
    }
}
