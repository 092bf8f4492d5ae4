/*
 * Each frame, turns the strut with the vehicle, keeping its starting rotation as an offset, and
 * sets its x scale to its current distance from the vehicle divided by the starting distance plus
 * 0.6.
 */
using UnityEngine;

public class StrutRotation : MonoBehaviour {
	public Transform vehicleTransform;
	
	Quaternion rotation;
	float normalDistance;	
	Vector3 localScale;
	
	void Start () {
		rotation = transform.rotation;
		normalDistance = Vector3.Distance(transform.position, vehicleTransform.position);
		localScale = transform.localScale;
	}

	void Update () {
		transform.rotation = rotation * vehicleTransform.rotation;
		localScale.x = CalculateScale();
		transform.localScale = localScale;
	}
	
	float CalculateScale()
	{
		float localDist = Vector3.Distance(transform.position, vehicleTransform.position);
		localDist /= normalDistance + 0.6f;		return localDist;
	}
}
