/*
 * Makes the camera follow the Player-tagged object in x and y on each physics step, while keeping
 * its own z depth.
 */
using UnityEngine;

public class Camera_Script : MonoBehaviour
{
    public Transform Player;
   

    private void Awake()
    {
        // The target is looked up only once, so it is whichever Player-tagged object exists when
        // this camera wakes.
        Player = GameObject.FindWithTag("Player").transform;
    }
    private void FixedUpdate()
    {
        TrackPlayer();
    }
    void TrackPlayer()
    {
        var x = Player.position.x;
        var y = Player.position.y;

        // Keeping the camera's own z holds its distance from the play plane.
        transform.position = new Vector3(x, y, transform.position.z);

    }

}
