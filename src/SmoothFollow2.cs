/*
 * Each frame, picks the target from target_cars by Car_Selection.instance.my_car, eases this
 * object toward a point above and behind or ahead of it, and turns to face it.
 */
using UnityEngine;
 
public class SmoothFollow2 : MonoBehaviour
{
    public Transform target;
	public Transform[] target_cars;
 
    public float distance = 3.0f;
    public float height = 3.0f;
    public float damping = 5.0f;
    public bool smoothRotation = true;
    public bool followBehind = true;
    public float rotationDamping = 10.0f;

    void Update()
    {

        target = target_cars[Car_Selection.instance.my_car];
        Vector3 wantedPosition;
        if (followBehind)
            wantedPosition = target.TransformPoint(0, height, -distance);
        else
            wantedPosition = target.TransformPoint(0, height, distance);


        // Closes a fixed fraction of the gap each frame: with damping 5 at 60 fps, about 8% of the
        // remaining distance.
        transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
        if (smoothRotation) 
        {
			Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
		}
		else transform.LookAt (target, target.up);
    }
}
