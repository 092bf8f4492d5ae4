/*
 * Each frame copies the followed body's rotation, scaling only the quaternion's z component by
 * rotationScale.
 */
using UnityEngine;

public class RotationMultiplier : MonoBehaviour {
	public float rotationScale;
	public Transform bodyToFollow;
	
	void Update () {
	    Quaternion rotation = bodyToFollow.transform.rotation;
		rotation.z = rotation.z * rotationScale;
		transform.rotation = rotation;
	}
}
