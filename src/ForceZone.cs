/*
 * Pushes a collider named CarBody with zoneForce on every physics step it stays in this trigger.
 */
using UnityEngine;

public class ForceZone : MonoBehaviour {

	public Vector2 zoneForce = Vector2.zero;

    void OnTriggerStay2D(Collider2D other) {
		if(zoneForce != Vector2.zero && other.name.Equals("CarBody"))
		{
			other.GetComponent<Rigidbody2D>().AddForce(zoneForce);
		}
    }
}
