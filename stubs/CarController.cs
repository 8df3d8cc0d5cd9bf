// Plain stand-in for the car controller (RCC_CarControllerV3, RCC_AICarController,
// RCC_UIController, RCC_Camera, RCC_Settings): the values that the scripts set and read. There are
// no vehicle physics: the host sets speed and moves the cars.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float speed;
    public float maxspeed = 220;
    public float NoS = 100;
    public bool canControl = true;
    public bool AIController;
}

public class RCC_AICarController : MonoBehaviour
{
    public int lap;
}

public class RCC_UIController : MonoBehaviour
{
    public bool pressing;
}

public class RCC_Camera : MonoBehaviour
{
    public void SetPlayerCar(GameObject player) { }
}

public class RCC_Settings
{
    public static readonly RCC_Settings instance = new RCC_Settings();
    public bool useSteeringWheelForSteering;
}
