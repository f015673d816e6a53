/*
 * Declares an empty MonoBehaviour with no fields or behaviour.
 */
using Random = UnityEngine.Random;

using UnityEngine;
using UnityEngine.SceneManagement;
public class Spawner : MonoBehaviour {

}
