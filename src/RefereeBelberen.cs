/*
 * Fires the animator's "VehicleHit" trigger whenever any collider enters this object's trigger,
 * with no tag filtering.
 */
using UnityEngine;

public class RefereeBelberen : MonoBehaviour
{
    Animator currentAnimator;

    void Start()
    {
        currentAnimator = GetComponent<Animator>();
    }

    void OnTriggerEnter2D()
    {
        currentAnimator.SetTrigger("VehicleHit");
    }
}
