/*
 * Sets up the selected mission in the Gameplay scene and detects when the player has held a
 * vehicle inside a parking zone long enough. Start reads Selected_Level from PlayerPrefs and
 * enables, disables and positions the cars, truck, ship and mission texts for that level, often
 * copying poses from marker objects on the Canvas_Working singleton. OnTriggerStay maps the tag of
 * the touched zone to one success method, using a single counter that every zone advances. Each
 * success method shows the success panel, sets a label, freezes time and requests an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class VehicalController : MonoBehaviour
{
    [HideInInspector]
    public bool Truckbool;
    [HideInInspector]
    public bool ShipCarbool;
    [HideInInspector]
    public bool Carbool;
    /// <summary>
    /// Counts physics steps spent inside any parking zone; it starts just above 0 and is compared
    /// against 150 in OnTriggerStay.
    /// </summary>
    [HideInInspector]
    public float SupposeValue = 0.00001f;
    public GameObject Car01, Car02, Car03, Car04, Truck, ShipCar, Car04_Dummy, BigTruck_Dummy;
    /// <summary>
    /// Shows parking progress; increase_Slider_Value writes the counter times the step length into
    /// it.
    /// </summary>
    public Slider ParkingSlider;
    public GameObject ShipPark_Collider, CarDummy, TruckLid, TruckParking_Collider, Slider, TruckParking_Point, ShipCarStand, ShipLID, CarDummyForShip,ShipParking_Point;
    RCC_CarControllerV3 RCC;
    public static VehicalController VehicalController_Inst;

    public void awake()
    {
        VehicalController_Inst = this;
        RCC = GetComponent<RCC_CarControllerV3>();
    }



    // Use this for initialization
    public void Start()
    {
        // Resets global time in case the previous scene was left frozen by a pause or a success.
        Time.timeScale = 1;
        ParkingSlider.value = 0;
        Debug.Log(PlayerPrefs.GetInt("Selected_Level"));
        // Each branch below matches one zero-based level index and turns on MissionStatement at
        // that same index; Canvas_Working_INST must already be set when Start runs.
        if (PlayerPrefs.GetInt("Selected_Level") == 0)
        {
            Car01.SetActive(true);
            BigTruck_Dummy.SetActive(true);
            Canvas_Working.Canvas_Working_INST.MissionStatement[0].SetActive(true);
        }

        if (PlayerPrefs.GetInt("Selected_Level") == 1)
        {
            Canvas_Working.Canvas_Working_INST.MissionStatement[1].SetActive(true);
            Car01.SetActive(false);
            CarDummy.SetActive(true);
            TruckParking_Collider.SetActive(false);
            TruckParking_Point.SetActive(true);
            Truck.SetActive(true);
            TruckLid.SetActive(false);
            // Enables driving and camera follow on the truck, then pulls the shared RCC camera
            // back to the same distance and height that Camera_4_Truck sets.
            Truck.GetComponent<RCC_CarControllerV3>().enabled = true;
            Truck.GetComponent<RCC_CameraConfig>().enabled = true;
            RCC_Camera.RCC_Camera_Ins.TPSDistance = 17.31f;
            RCC_Camera.RCC_Camera_Ins.TPSHeight = 4.04f;



        }


        if (PlayerPrefs.GetInt("Selected_Level") == 2)
        {

            Canvas_Working.Canvas_Working_INST.MissionStatement[2].SetActive(true);
            // Kinematic, so forces and collisions do not move the ship in this level.
            ShipCar.GetComponent<Rigidbody>().isKinematic = true;
            ShipCar.SetActive(true);
            Canvas_Working.Canvas_Working_INST.Dummy_Truck2.SetActive(true);
            Car01.SetActive(true);
            ShipParking_Point.SetActive(true);
            TruckLid.SetActive(true);
            TruckParking_Collider.SetActive(false);

            // Places the car on the Dummy_Truck2 marker, copying both position and rotation.
            Car01.transform.position = Canvas_Working.Canvas_Working_INST.Dummy_Truck2.transform.position;
            Car01.transform.eulerAngles = Canvas_Working.Canvas_Working_INST.Dummy_Truck2.transform.eulerAngles;


        }


        if (PlayerPrefs.GetInt("Selected_Level") == 3)
        {
            Canvas_Working.Canvas_Working_INST.GameSound.SetActive(false);
            Canvas_Working.Canvas_Working_INST.MissionStatement[3].SetActive(true);
            ShipCar.SetActive(true);


            ShipCar.GetComponent<RCC_CarControllerV3>().enabled = true;
            ShipCar.GetComponent<RCC_CameraConfig>().enabled = true;
            // The ship camera values are applied by CameraForShip after one scaled second rather
            // than at once.
            Invoke("CameraForShip",1);
            ShipLID.SetActive(false);
            CarDummyForShip.SetActive(true);
            Car04_Dummy.SetActive(true);
            Canvas_Working.Canvas_Working_INST.Dummy_ShipCar.SetActive(true);
            ShipParking_Point.SetActive(false);
            ShipCarStand.SetActive(false);
            ShipPark_Collider.SetActive(true);

        }


        if (PlayerPrefs.GetInt("Selected_Level") == 4)
        {
            ShipCar.SetActive(true);
            Car01.SetActive(true);
            Canvas_Working.Canvas_Working_INST.Second_City_1st_Col.SetActive(true);
            Canvas_Working.Canvas_Working_INST.MissionStatement[4].SetActive(true);

            // Moves the ship to ship_spawnP and the car to Car_SpawnP_into_Ship, copying position
            // and rotation for each.
            ShipCar.transform.position = Canvas_Working.Canvas_Working_INST.ship_spawnP.transform.position;
            ShipCar.transform.eulerAngles = Canvas_Working.Canvas_Working_INST.ship_spawnP.transform.eulerAngles;

            Car01.transform.position = Canvas_Working.Canvas_Working_INST.Car_SpawnP_into_Ship.transform.position;
            Car01.transform.eulerAngles = Canvas_Working.Canvas_Working_INST.Car_SpawnP_into_Ship.transform.eulerAngles;

            ShipCar.GetComponent<Rigidbody>().isKinematic = true;

        }

        if (PlayerPrefs.GetInt("Selected_Level") == 5)
        {
            Canvas_Working.Canvas_Working_INST.MissionStatement[5].SetActive(true);
            BigTruck_Dummy.SetActive(true);

            // Reuses the second and first Second_City collider objects as spawn poses for the
            // dummy truck and Car04.
            BigTruck_Dummy.transform.position = Canvas_Working.Canvas_Working_INST.Second_City_2nd_Col.transform.position;
            BigTruck_Dummy.transform.eulerAngles = Canvas_Working.Canvas_Working_INST.Second_City_2nd_Col.transform.eulerAngles;

            Car04.SetActive(true);

            Car04.transform.position = Canvas_Working.Canvas_Working_INST.Second_City_1st_Col.transform.position;
            Car04.transform.eulerAngles = Canvas_Working.Canvas_Working_INST.Second_City_1st_Col.transform.eulerAngles;

        }

        if (PlayerPrefs.GetInt("Selected_Level") == 6)
        {

            Debug.Log("Level 06 Loaded");
            Canvas_Working.Canvas_Working_INST.MissionStatement[6].SetActive(true);
            Canvas_Working.Canvas_Working_INST.Second_City_3rd_Col.SetActive(true);
            TruckLid.SetActive(false);
            Truck.SetActive(true);
            Truck.GetComponent<RCC_CarControllerV3>().enabled = true;
            Truck.GetComponent<RCC_CameraConfig>().enabled = true;
            Car04_Dummy.SetActive(true);

            Truck.transform.position = Canvas_Working.Canvas_Working_INST.Second_City_2nd_Col.transform.position;
            Truck.transform.eulerAngles = Canvas_Working.Canvas_Working_INST.Second_City_2nd_Col.transform.eulerAngles;
            RCC_Camera.RCC_Camera_Ins.TPSDistance = 17.31f;
            RCC_Camera.RCC_Camera_Ins.TPSHeight = 4.04f;

        }

        if (PlayerPrefs.GetInt("Selected_Level") == 7)
        {

            Canvas_Working.Canvas_Working_INST.MissionStatement[7].SetActive(true);
            ShipCar.SetActive(true);
            ShipCar.GetComponent<Rigidbody>().isKinematic = true;
            ShipCar.transform.position = Canvas_Working.Canvas_Working_INST.ship_spawnP.transform.position;
            ShipCar.transform.eulerAngles = Canvas_Working.Canvas_Working_INST.ship_spawnP.transform.eulerAngles;
            Canvas_Working.Canvas_Working_INST.Second_City_4th_Col.SetActive(true);
            Canvas_Working.Canvas_Working_INST.Dummy_Truck2.SetActive(true);
            // Order matters: Dummy_Truck2 is moved to the third collider first, so Car04 below
            // copies the new pose, not the old one.
            Canvas_Working.Canvas_Working_INST.Dummy_Truck2.transform.position = Canvas_Working.Canvas_Working_INST.Second_City_3rd_Col.transform.position;
            Canvas_Working.Canvas_Working_INST.Dummy_Truck2.transform.eulerAngles = Canvas_Working.Canvas_Working_INST.Second_City_3rd_Col.transform.eulerAngles;
            Car04.SetActive(true);
            Car04.transform.position = Canvas_Working.Canvas_Working_INST.Dummy_Truck2.transform.position;
            Car04.transform.eulerAngles = Canvas_Working.Canvas_Working_INST.Dummy_Truck2.transform.eulerAngles;
            // Turns off the dummy's minimap marker component.
            Canvas_Working.Canvas_Working_INST.Dummy_Truck2.GetComponent<bl_MiniMapItem>().enabled = false;

            TruckLid.SetActive(true);

        }

        if (PlayerPrefs.GetInt("Selected_Level") == 8)
        {



        }


    }


    /// <summary>
    /// Runs once per physics step for each overlapping trigger; a matched tag adds one to the
    /// shared counter and, at 150 or more, calls that zone's success method.
    /// </summary>
    void OnTriggerStay(Collider Cs)
    {

        // The tag checks are separate ifs on one shared counter, so time spent in any zone counts
        // toward whichever zone is touched when 150 is reached.
        if (Cs.gameObject.tag == "CubeTag")
        {


            increase_Slider_Value();
            // Once the count reaches 150 the success call repeats on each later step; the success
            // methods set timeScale to 0, which stops physics steps and with them these calls.
            if (SupposeValue >= 150)
            {
                Debug.Log("ShipCarbool True");
                ShipControl_After_Parking_Car();
            }

        }




        if (Cs.gameObject.tag == "boxtag")
        {

            increase_Slider_Value();

            if (SupposeValue >= 150)
            {
                TruckControls_After_Loading_Car();
            }


        }


        if (Cs.gameObject.tag == "GetCar")
        {


            increase_Slider_Value();

            if (SupposeValue >= 150)
            {
                CarControls_After_Parking_Truck();
            }

        }

        if (Cs.gameObject.tag == "ParkShip")
        {


            increase_Slider_Value();

            if (SupposeValue >= 150)
            {
                CarControls_After_Parking_Ship();
            }

        }


        if (Cs.gameObject.tag == "FirstMsn2city")
        {


            increase_Slider_Value();

            if (SupposeValue >= 150)
            {
                CarPark_2nd_City();
            }

        }

        if (Cs.gameObject.tag == "Second_Col")
        {


            increase_Slider_Value();

            if (SupposeValue >= 150)
            {
                Car_Into_Truck();
            }

        }


    }


    /// <summary>
    /// Swaps the driven car for its dummy, hides mission text 0 and resets the counter to 0 before
    /// freezing time.
    /// </summary>
    public void TruckControls_After_Loading_Car()
    {
        Car01.SetActive(false);
        CarDummy.SetActive(true);
        Canvas_Working.Canvas_Working_INST.MissionStatement[0].SetActive(false);
        Debug.Log("Truck target ho gya ay ly phir");
        Debug.Log("Car Parked Successfully");
        SupposeValue = 0;
        Canvas_Working.Canvas_Working_INST.Success_Panel.SetActive(true);
        Canvas_Working.Canvas_Working_INST.Parking_Text.text = "Car Parked";
        Time.timeScale = 0;
        AdCalling.showAd("gp");
    }

    /// <summary>
    /// Makes the truck kinematic and disables its controller and camera config so it stays where it
    /// was parked, and resets both the counter and the slider.
    /// </summary>
    public void CarControls_After_Parking_Truck()
    {


        Canvas_Working.Canvas_Working_INST.MissionStatement[1].SetActive(false);
        Truck.GetComponent<Rigidbody>().isKinematic = true;
        Truck.GetComponent<RCC_CarControllerV3>().enabled = false;
        Truck.GetComponent<RCC_CameraConfig>().enabled = false;
        TruckParking_Point.SetActive(false);
        SupposeValue = 0;
        ParkingSlider.value = 0;
        Canvas_Working.Canvas_Working_INST.Success_Panel.SetActive(true);
        Canvas_Working.Canvas_Working_INST.MissionStatement[1].SetActive(false);
        Canvas_Working.Canvas_Working_INST.Parking_Text.text = "Truck Parked";
        // Invoke uses scaled time and timeScale drops to 0 just after, so the label is cleared
        // only once time runs again.
        Invoke("Success_Text", 1);
        Time.timeScale = 0;
        AdCalling.showAd("gp");
    }

    /// <summary>
    /// Hides mission text 2 and the ship parking point; like the methods below it, it leaves
    /// SupposeValue and the slider unchanged.
    /// </summary>
    public void ShipControl_After_Parking_Car()
    {
        Canvas_Working.Canvas_Working_INST.MissionStatement[2].SetActive(false);
        Canvas_Working.Canvas_Working_INST.Success_Panel.SetActive(true);
        Canvas_Working.Canvas_Working_INST.Parking_Text.text = "Car Parked";
        ShipParking_Point.SetActive(false);
        Invoke("Success_Text", 1);
        Time.timeScale = 0;
        AdCalling.showAd("gp");
    }

    /// <summary>
    /// Hides mission text 3 and both the ParkShip cube and the ship parking point, so that zone is
    /// no longer shown.
    /// </summary>
    public void CarControls_After_Parking_Ship()
    {
        Canvas_Working.Canvas_Working_INST.MissionStatement[3].SetActive(false);
        Canvas_Working.Canvas_Working_INST.Success_Panel.SetActive(true);
        Canvas_Working.Canvas_Working_INST.ParkShip_Cube.SetActive(false);
        
        Canvas_Working.Canvas_Working_INST.Parking_Text.text = "Ship Parked";
        Invoke("Success_Text", 1);
        ShipParking_Point.SetActive(false);
        Time.timeScale = 0;
        AdCalling.showAd("gp");

    }

    /// <summary>
    /// Hides mission text 4 and only changes the UI before freezing time.
    /// </summary>
    public void CarPark_2nd_City()
    {
        Canvas_Working.Canvas_Working_INST.MissionStatement[4].SetActive(false);
        Canvas_Working.Canvas_Working_INST.Success_Panel.SetActive(true);
        Canvas_Working.Canvas_Working_INST.Parking_Text.text = "Car Parked";
        Invoke("Success_Text", 1);
        Time.timeScale = 0;
        AdCalling.showAd("gp");

    }

    /// <summary>
    /// Hides mission text 5 and turns off the truck parking collider.
    /// </summary>
    public void Car_Into_Truck()
    {
        Canvas_Working.Canvas_Working_INST.MissionStatement[5].SetActive(false);
        Canvas_Working.Canvas_Working_INST.Success_Panel.SetActive(true);

        Canvas_Working.Canvas_Working_INST.Parking_Text.text = "CAR PARKED";
        Invoke("Success_Text", 1);
        TruckParking_Collider.SetActive(false);
        Time.timeScale = 0;
        AdCalling.showAd("gp");

    }

    public void Success_Text()
    {
        Canvas_Working.Canvas_Working_INST.Parking_Text.text = "";
    }





    /// <summary>
    /// Time.deltaTime inside a physics callback is the fixed step; with Unity's default 0.02 s, 150
    /// steps take 3 s and write 3 to the slider.
    /// </summary>
    public void increase_Slider_Value()
    {
        SupposeValue++;
        Debug.Log(SupposeValue);
        ParkingSlider.value = SupposeValue * Time.deltaTime;
    }

    public void Camera_4_Truck()
    {
        RCC_Camera.RCC_Camera_Ins.TPSDistance = 17.31f;
        RCC_Camera.RCC_Camera_Ins.TPSHeight = 4.04f;
    }
    /// <summary>
    /// Sets a longer distance, greater height and an 18 degree pitch on the shared camera than the
    /// truck values above.
    /// </summary>
    public void CameraForShip()
    {
        RCC_Camera.RCC_Camera_Ins.TPSDistance = 44.31f;
        RCC_Camera.RCC_Camera_Ins.TPSHeight = 14.04f;
        RCC_Camera.RCC_Camera_Ins.TPSPitchAngle = 18;
    }

    public void TurnOFF_Script()
    {
       

    }

}
