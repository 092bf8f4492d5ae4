/*
 * Records trigger hits for a vehicle: a Respawn trigger's position becomes the last checkpoint and
 * a Finish trigger sets the reached-end flag. Each removes that trigger's BoxCollider2D so the
 * same box cannot fire again. The checkpoint is the zero vector until a Respawn is hit.
 */
using UnityEngine;

public class VehicleCollider : MonoBehaviour
{
	bool _reachedEnd = false;
	Vector3 _hitPosition;

void OnTriggerEnter2D(Collider2D col)
    {
        
        if (col.gameObject.CompareTag("Respawn")) 
        {
       	 	Destroy (col.gameObject.GetComponent<BoxCollider2D>());        	       
        	_hitPosition = col.gameObject.transform.position;
        	
        }
        if (col.gameObject.CompareTag("Finish")) {
        	Destroy(col.gameObject.GetComponent<BoxCollider2D>());
        	_reachedEnd = true;
        }
    }

    public Vector3 GetLastCheckpointPosition()
    {
    	return _hitPosition;    	
    }
    
    public  bool GetReachedEnd()
    {
    	return _reachedEnd;
    }
}
