/*
 * Changes a car's drag and gravity scale while its body is inside this trigger. When an object
 * named CarBody enters, it marks the parent VehiclePhysics as submerged, stores the body's drag
 * and gravity scale, and applies the zone's values. When that same object leaves, it restores
 * them.
 */
using UnityEngine;

public class PhysicsZone : MonoBehaviour {
    public float zoneDrag;
    public float zoneGravityScale;
    
    private float originalGravityScale;
    private float originalDrag;

    private GameObject affectedCar;
	
    void OnTriggerEnter2D(Collider2D other) {
        // Only one car is tracked at a time; another entering while affectedCar is set keeps its
        // own values.
        if(!affectedCar && other.name == "CarBody") {
            affectedCar = other.gameObject;
            affectedCar.GetComponentInParent<VehiclePhysics>().isSubmerged = true;
            originalDrag = other.GetComponent<Rigidbody2D>().drag;
            originalGravityScale = other.GetComponent<Rigidbody2D>().gravityScale;
            other.GetComponent<Rigidbody2D>().drag = zoneDrag;
            other.GetComponent<Rigidbody2D>().gravityScale = zoneGravityScale;
        }
    }
	
	void OnTriggerExit2D(Collider2D other) {
        if(other.name == "CarBody" && other.gameObject  == affectedCar) {
            other.gameObject.GetComponentInParent<VehiclePhysics>().isSubmerged = false;
            other.GetComponent<Rigidbody2D>().drag = originalDrag;
            other.GetComponent<Rigidbody2D>().gravityScale = originalGravityScale;
            affectedCar = null;
        }
	}
}
