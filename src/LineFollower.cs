using UnityEngine;

/// <summary>
/// Adding this component also adds a LineRenderer if none exists.
/// </summary>
[RequireComponent (typeof (LineRenderer))]
public class LineFollower : MonoBehaviour {
	
	public LineRenderer linePath;
	public bool reverseDirection;
	
	Vector2[] path;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
