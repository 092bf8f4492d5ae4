/*
 * While a "CarBody" collider stays inside this trigger, moves the pupil a fixed distance from this
 * object toward that collider, so the eye follows the car.
 */
using UnityEngine;

public class LookAtPlayerScript : MonoBehaviour
{
    public GameObject pupil;
    public float distance;
    private Transform thisTransform;

    private void Start()
    {
        thisTransform = transform;
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag.Equals("CarBody"))
        {
            // z is dropped so the offset stays in the 2D plane. A car at (3, 4) from this object
            // with distance 0.5 puts the pupil at (0.3, 0.4).
            Vector3 displacementVector = new Vector3(other.transform.position.x - thisTransform.position.x, other.transform.position.y - thisTransform.position.y, 0);
            displacementVector.Normalize();
            displacementVector *= distance;
            pupil.transform.position = thisTransform.position + displacementVector;
        }
    }
}
