/*
 * Writes a debug log when this object's trigger touches a collider tagged RestToCar.
 */
using UnityEngine;

public class RestToCarController : MonoBehaviour
{
    public GameObject Carr, Truckk, TruckLidOn;

    private void OnTriggerEnter(Collider cs)
    {
        if (cs.gameObject.tag == "RestToCar")
        {
            Debug.Log("collission detected");
        }
        
    }
}
