/*
 * Turns off this object's PolygonCollider2D once a collider tagged "Player" stays inside its
 * trigger.
 */
using UnityEngine;

public class CollisionDisabler : MonoBehaviour {

    void OnTriggerStay2D(Collider2D aCollider)
    {
        if (aCollider.gameObject.tag == "Player") {
            PolygonCollider2D polygon = this.gameObject.GetComponent<PolygonCollider2D>();
            polygon.enabled = false;
        }
    }
}
