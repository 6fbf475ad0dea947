/*
 * An empty script component, added to the ad-kit object at boot.
 */
using UnityEngine;

public class AdSelectScript : MonoBehaviour {
}
