/*
 * Moves a traffic sprite along x at a fixed speed, keeps it rideHeight above terrain on layer 15,
 * and bobs it on a sine wave. Each frame a downward raycast measures the gap to the ground, the
 * height is corrected toward rideHeight, and the rotation eases toward the ground normal.
 */
using UnityEngine;

public class TrafficVehicle : MonoBehaviour
{
    public float timeOffset;
    public float speed;
    public float rideHeight;
    public float amplitude = 0.1f;
    
    private Vector3 originalPosition;
    private Vector3 raycastOffset;

    private Transform thisTransform;

	void Start () 
    {
        thisTransform = transform;
        originalPosition = thisTransform.position;
        raycastOffset = new Vector3(1, 0, 0);
	}
	
	void Update ()
    {
        float speedFactor = 20f;
        float currentTime = Time.timeSinceLevelLoad;
        // With amplitude 0.1 and a factor of 20, the bob swings ±0.1 with a period of 2π / 20 ≈
        // 0.31 s. timeOffset shifts the phase.
        float y = Mathf.Sin(speedFactor * currentTime + timeOffset) * amplitude;
        float range = 100;

		// Only colliders on layer 15 count as terrain for the raycast.
		int terrainLayerMask = 1 << 15;
        Vector2 direction = -Vector2.up;
        // The ray starts one local unit in front of the pivot and reaches 100 units down; on a
        // miss, the gap is taken as rideHeight, so the height correction stops.
        RaycastHit2D hit = Physics2D.Raycast(transform.TransformPoint(raycastOffset), direction, range, terrainLayerMask);
        float distanceFromTerrain = hit.collider != null ? hit.distance : rideHeight;

		Vector3 currentLook = thisTransform.TransformDirection(Vector3.forward);
		// Blending by 0.2 each frame covers a fifth of the remaining angle per frame, so the tilt
		// follows slopes gradually instead of snapping.
		thisTransform.rotation = Quaternion.Lerp(thisTransform.rotation, Quaternion.LookRotation(currentLook, hit.normal), 0.2f);
        
        // With rideHeight 2 and a measured gap of 2.5, the vehicle drops 0.5 this frame, plus the
        // bob. z stays at its spawn value.
        Vector3 newPos = new Vector3(thisTransform.position.x + (speed * Time.deltaTime), 
                                    thisTransform.position.y + rideHeight - distanceFromTerrain + y, 
                                    originalPosition.z);
        thisTransform.position = newPos;
	}
}
