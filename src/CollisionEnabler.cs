/*
 * Keeps this object's PolygonCollider2D disabled until a Player-tagged collider stays in one of
 * its triggers, then turns it on.
 */
using UnityEngine;

public class CollisionEnabler : MonoBehaviour {

    public Collider2D[] controlledColliders;
    private bool colliderCreatedFlag;

    /// <summary>
    /// Checks each frame until the object has a PolygonCollider2D. It disables that collider once,
    /// then stops checking so it won't turn it off again after the trigger enables it.
    /// </summary>
    void Update () {
        if (!colliderCreatedFlag){
            PolygonCollider2D tempPolygonCollider = gameObject.GetComponent<PolygonCollider2D>();
            if (tempPolygonCollider){
                tempPolygonCollider.enabled = false;
                colliderCreatedFlag = true;
            }
        }
    }

    void OnTriggerStay2D(Collider2D aCollider){
        if( aCollider.gameObject.tag == "Player" ){
            PolygonCollider2D tempPolygonCollider = gameObject.GetComponent<PolygonCollider2D>();
            tempPolygonCollider.enabled = true;
        }        
    }

}
