// Stand-in for the third-party minimap asset's item component; VehicalController only turns it off.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour { }
