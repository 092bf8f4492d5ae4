/*
 * Reads the car's state for recording: the body's world x, y and z rotation, the wheels' local
 * heights, the rear wheel's angular velocity and the engine RPM. During playback, SetCurrentFrame
 * writes the same values back onto those objects. Start caches the body transform and finds the
 * physics and engine sound components among the children. SetCurrentFrame does nothing while the
 * cached body transform is unset.
 */
using UnityEngine;

// Recording node to record positional data about the car.
public class VehicleRecordNode : MonoBehaviour {
	public GameObject body;
	public GameObject frontWheel;
	public GameObject rearWheel;
	
	private Transform bodyTransform;
	
	private VehiclePhysics vehiclePhysics;
	private EngineSoundController engineSound;
	
	void Start () {
		bodyTransform = body.transform;
		vehiclePhysics = gameObject.GetComponentInChildren<VehiclePhysics>();
		engineSound = gameObject.GetComponentInChildren<EngineSoundController>();
	}

	public float GetWheelSpeed() {
		return rearWheel.GetComponent<Rigidbody2D>().angularVelocity;
	}
	
	public float GetEngineRPM() {
		return vehiclePhysics.VehicleRPM();
	}
	
	public float GetFrontWheelHeight() {
		return frontWheel.transform.localPosition.y;
	}
	
	public float GetRearWheelHeight() {
		return rearWheel.transform.localPosition.y;
	}
	
	public Vector4 GetCurrentTransform() {
		// The w slot carries the z rotation in degrees and z is left 0, matching how Playback
		// builds its Vector4.
		return new Vector4(bodyTransform.position.x, bodyTransform.position.y, 0, bodyTransform.rotation.eulerAngles.z);
	}
		
	public void SetCurrentFrame(Vector4 aTransform, float wheelRotationSpeed, float engineRPM, float frontWheelHeight, float rearWheelHeight) {
		// Unity's object bool check keeps this a no-op until Start has cached the body transform.
		if (bodyTransform) {

			bodyTransform.position = new Vector2(aTransform.x, aTransform.y);
			bodyTransform.rotation = Quaternion.Euler(new Vector3(0, 0, aTransform.w));
			
			Vector2 frontWheelLocalPos = frontWheel.transform.localPosition;
			frontWheelLocalPos.y = frontWheelHeight;
			frontWheel.transform.localPosition = frontWheelLocalPos;
			
			Vector2 rearWheelLocalPos = rearWheel.transform.localPosition;
			rearWheelLocalPos.y = rearWheelHeight;
			rearWheel.transform.localPosition = rearWheelLocalPos;
			// Spin is integrated from the recorded rate times this frame's delta, and the rear
			// wheel then copies the front wheel's rotation so both turn alike.
			frontWheel.transform.Rotate(0,0, wheelRotationSpeed * Time.deltaTime);
			
			rearWheel.transform.rotation = frontWheel.transform.rotation;
			
			engineSound.setRPM(engineRPM);
		}
	}
}
