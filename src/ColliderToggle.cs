/*
 * Sets every listed collider's enabled flag to one configured value on Awake, another when an
 * object tagged CarBody enters this trigger, and a third when it leaves; other objects are
 * ignored.
 */
using UnityEngine;

public class ColliderToggle : MonoBehaviour {
    public Collider2D[] colliders;

    public bool enableOnAwake = false;
    public bool enableOnEnter = false;
    public bool enableOnExit  = false;

	// Use this for initialization
	void Awake () {
        foreach(Collider2D collider in colliders) {
            collider.enabled = enableOnAwake;
        }
	}

	void OnTriggerEnter2D(Collider2D other) {
	    if(other.tag != "CarBody") {
		    return;
	    }
		foreach(Collider2D collider in colliders) {
            collider.enabled = enableOnEnter;
        }
	}
	
	void OnTriggerExit2D(Collider2D other) {
		if(other.tag != "CarBody") {
		    return;
	    }
        foreach(Collider2D collider in colliders) {
            collider.enabled = enableOnExit;
        }
	}
}
