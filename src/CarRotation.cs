/*
 * Turns the object 0.3 degrees about the world up axis every frame.
 */
using UnityEngine;

public class CarRotation : MonoBehaviour {

	void Start () {
		
	}
	void Update () {
		transform.Rotate (0f, 0.3f, 0f , Space.World);
	}
}
