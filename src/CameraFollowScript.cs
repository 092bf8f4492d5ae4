/*
 * Keeps the target at a chosen horizontal spot on screen and changes the zoom according to the
 * speed of a VehiclePhysics on the target's parent. Above 10 the target is held at 10% of viewport
 * width, below -10 at 90%, and otherwise centred. Only the first two cases ease towards zoom. With
 * no such component it always uses 10%. Position eases by SmoothDamp and field of view by Lerp.
 */
using UnityEngine;

public class CameraFollowScript : MonoBehaviour {
    public Transform target;
    public int zoom = 25;
    public int normal = 15;
    public float smooth = 2;

    private VehiclePhysics _vehiclePhysics;
    private bool isZoomed;
    private float dampTime = 0.25f;
    private Vector3 velocity = Vector3.zero;
	
    void Update () {
        if(!target) {
            return;
        }
        
        if(!_vehiclePhysics) {
            _vehiclePhysics = target.parent.GetComponent<VehiclePhysics>();
        }
        
        // delta is the world offset from the point at the chosen viewport spot, at the target's
        // depth, to the target; moving the camera by it puts the target on that spot.
        Vector3 point = GetComponent<Camera>().WorldToViewportPoint(target.position);
        Vector3 delta;
        if(_vehiclePhysics) {
            float vehicleSpeed = _vehiclePhysics.VehicleSpeed();
            if (vehicleSpeed > 10f) {
                isZoomed = true;
                delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.1f, 0.5f, point.z));
            } else if (vehicleSpeed < -10f) {
                isZoomed = true;
                delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.9f, 0.5f, point.z));
            } else {
                isZoomed = false;
                delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f, 0.5f, point.z));
            }
        } else {
            delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.1f, 0.5f, point.z));
        }   
		
        Vector3 destination = transform.position + delta;
        transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
        
        if (isZoomed) {
            GetComponent<Camera>().fieldOfView = Mathf.Lerp (GetComponent<Camera>().fieldOfView, zoom, Time.deltaTime * smooth);
        } else {
            GetComponent<Camera>().fieldOfView = Mathf.Lerp (GetComponent<Camera>().fieldOfView, normal, Time.deltaTime * smooth);
        }
    }
}
