/*
 * Shows the water overlay's renderer only while a "CarBody" collider is inside this trigger, and
 * keeps that state in a flag.
 */
using UnityEngine;

public class WaterCollision : MonoBehaviour {

    public GameObject waterOverlay;
    private bool isUnderWater;

	/// <summary>
	/// Applies the overlay's starting state: hidden until the car body enters.
	/// </summary>
	private void Start() {
        UpdateOverlayCondition();
	}

    void OnTriggerEnter2D(Collider2D other) {
        if (other.tag == "CarBody") {
            isUnderWater = true;
        }
        // Other colliders still refresh the overlay but leave the flag unchanged, so they cannot
        // switch it.
        UpdateOverlayCondition();
    }

    void OnTriggerExit2D(Collider2D other) {
        if (other.tag == "CarBody") {
            isUnderWater = false;
        }
        UpdateOverlayCondition();
    }

    private void UpdateOverlayCondition() {
        waterOverlay.GetComponent<Renderer>().enabled = isUnderWater;
    }

}
