/*
 * Each frame, copies the target's X and Y plus offsets while keeping its own Z, and copies the
 * target's rotation, each part only when its flag is set.
 */
using UnityEngine;

public class FollowScript : MonoBehaviour {

	public Transform target;
	public bool followPosition;
	public bool followRotation;
	public float yOffset;
	public float xOffset;
	
	// Update is called once per frame
	void Update () 
	{
		if(followPosition)
		{
			this.transform.position = new Vector3(target.position.x+xOffset, target.position.y+yOffset, this.transform.position.z);
		}
		if(followRotation)
		{
			this.transform.rotation = target.rotation;
		}
	}
}
