/*
 * Slides the object along x at speed units per second, independent of frame rate; the default -5
 * moves it towards negative x.
 */
using UnityEngine;

public class CloudMove : MonoBehaviour {

    public float speed = -5;
    private Transform thisTransform;

    void Start () {
        thisTransform = transform;
    }
	void Update () {
        Vector3 pos = thisTransform.position;
        pos.x += speed * Time.deltaTime;
        thisTransform.position = pos;
	}
}
