/*
 * Flies the bird along x at speed while easing its base height toward targetHeight, adding a sine
 * bob of amplitude shifted by timeOffset.
 */
using UnityEngine;

public class Seagull : MonoBehaviour {
    public float speed = 5;
    public float amplitude = 1;
    public float timeOffset;
    public float targetHeight = 10;
    private Transform thisTransform;
    private float currentHeight;

    void Start () {
        thisTransform = transform;
        currentHeight = transform.position.y;
    }
	
	void Update () {
        // Each frame closes about a deltaTime fraction of the remaining gap, so the climb slows
        // near the target.
        currentHeight = Mathf.Lerp(currentHeight, targetHeight, Time.deltaTime);
        Vector3 pos = thisTransform.position;
        pos.x += speed * Time.deltaTime;
        pos.y = currentHeight + amplitude * Mathf.Sin(Time.timeSinceLevelLoad + timeOffset);
        thisTransform.position = pos;
    }
}
