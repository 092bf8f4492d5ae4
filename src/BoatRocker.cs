/*
 * Rocks an object with sine waves of level time: a roll of up to rollAngle degrees around Z, and a
 * bob of up to bouyHeight above and below the position captured in Start.
 */
using UnityEngine;

public class BoatRocker : MonoBehaviour {

	public float speed = 1f;
	public float rollAngle = 5f;
	public bool flipDirection; 
	public float rollTimeOffset;
	public float bouyHeight;
	public float bouyTimeOffset;
	
	private Transform thisTransform;
	private Vector3 initialPosition;
	
	// Use this for initialization
	void Start () {
		thisTransform = this.transform;
		initialPosition = this.thisTransform.position;
	}
	
	// Update is called once per frame
	void Update () {
		float zAngle = Mathf.Sin((Time.timeSinceLevelLoad + rollTimeOffset) * speed) * rollAngle;
		
		if(flipDirection)
		{
			zAngle = -zAngle;
		}
		
		this.thisTransform.rotation = Quaternion.Euler(0, 0, zAngle);
		
		// Twice the roll frequency, so the object bobs through two cycles per roll.
		float bouyPosition = Mathf.Sin((Time.timeSinceLevelLoad + bouyTimeOffset) * speed*2) * bouyHeight;
		
		this.thisTransform.position = new Vector3(initialPosition.x, initialPosition.y + bouyPosition, initialPosition.z);
	}
}
