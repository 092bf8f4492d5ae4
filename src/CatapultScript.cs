/*
 * Gives a collider tagged CarBody one catapultForce push on its rigidbody when it enters this
 * trigger.
 */
using UnityEngine;

public class CatapultScript : MonoBehaviour {

	public Vector2 catapultForce = Vector2.zero;

	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag.Equals("CarBody"))
		{
			other.GetComponent<Rigidbody2D>().AddForce(catapultForce);
		}
    }
}
