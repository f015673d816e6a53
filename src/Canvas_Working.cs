using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the gameplay canvas' panels, texts and markers for VehicalController and TimeCountDown.
/// </summary>
public class Canvas_Working : MonoBehaviour
{
    public static Canvas_Working Canvas_Working_INST;
    public GameObject[] MissionStatement;
    public GameObject Success_Panel, Time_Out_Panel, GameSound, Dummy_Truck2, Dummy_ShipCar, ParkShip_Cube, ship_spawnP, Car_SpawnP_into_Ship, Second_City_1st_Col, Second_City_2nd_Col, Second_City_3rd_Col, Second_City_4th_Col;
    public Text Parking_Text;

    private void Awake()
    {
        Canvas_Working_INST = this;
    }
}
