/*
 * Exposes the z-axis rotations of a head object and a body object as two floats, and applies such
 * a pair back, so a pose can be read out and restored as two angles.
 */
using UnityEngine;

public class HeroRecordNode : MonoBehaviour
{
    public GameObject body;
    public GameObject head;

    public float scalingFactor = 1000;

    private Transform bodyTransform;
    private Transform headTransform;

    void Start()
    {
        bodyTransform = body.transform;
        headTransform = head.transform;
    }
        
    /// <summary>
    /// eulerAngles reports z in the 0–360 range, so an angle set as -30 reads back as 330.
    /// </summary>
    public float GetHeadRotation()
    {
        return headTransform.rotation.eulerAngles.z;
    }

    public float GetBodyRotation()
    {
        return bodyTransform.rotation.eulerAngles.z;
    }

    /// <summary>
    /// Does nothing until Start has cached the transforms, because it checks for bodyTransform
    /// first.
    /// </summary>
    public void SetRotationValues(float headRotation, float bodyRotation)
    {
        if(bodyTransform)
        {
            headTransform.rotation = Quaternion.Euler(new Vector3(0, 0, headRotation));
            bodyTransform.rotation = Quaternion.Euler(new Vector3(0, 0, bodyRotation));
        }
    }
}
