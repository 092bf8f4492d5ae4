using UnityEngine;
using Jalrivik.Belberen.Gameplay;

/*
These simple hero physics should only be used for ghost heroes.

It is designed so that you can drag and drop heroes thus it does not contain any code
for positioning its transforms at their proper place.
*/
public class HeroPhysics : MonoBehaviour
{
  
    public GameObject heroHead;
    public GameObject heroBody;
	   
    /// <summary>
    /// Strips joints, colliders, animators and rigidbodies so the hero only follows the replay,
    /// then removes this component itself.
    /// </summary>
    public void ConvertToGhost (bool moveToRivalLayer = true)
    {
   
        GameObject rootGameObject = gameObject;
        //Joints.
        HingeJoint2D[] hJoints = rootGameObject.GetComponentsInChildren<HingeJoint2D>();
        foreach(HingeJoint2D hJoint in hJoints)
        {
            Object.Destroy(hJoint);
        }
        SpringJoint2D[] sJoints = rootGameObject.GetComponentsInChildren<SpringJoint2D>();
        foreach(SpringJoint2D sJoint in sJoints)
        {
            Object.Destroy(sJoint);
        }
        SliderJoint2D[] slideJoints = rootGameObject.GetComponentsInChildren<SliderJoint2D>();
        foreach(SliderJoint2D sJoint in slideJoints)
        {
            Object.Destroy(sJoint);
        }
        
        //Colliders
        PolygonCollider2D[] polyColliders = rootGameObject.GetComponentsInChildren<PolygonCollider2D>();
        foreach(PolygonCollider2D polyCollider in polyColliders){
            Object.Destroy(polyCollider);
        }
        
        //Animations.
        Animator[] animators = rootGameObject.GetComponentsInChildren<Animator>();
        foreach(Animator animator in animators)
        {
            Object.Destroy(animator);
        }
        
        Rigidbody2D[] rigidBodies = rootGameObject.GetComponentsInChildren<Rigidbody2D>();
        foreach (Rigidbody2D rigidbody in rigidBodies)
        {
            Object.Destroy (rigidbody);
        }
        
		// Only opponent heroes move to the RivalCar sorting layer; the player's ghost keeps its
		// own layer.
		if (moveToRivalLayer)
		{
	        SpriteRenderer[] renderers = base.gameObject.GetComponentsInChildren<SpriteRenderer>();
	        foreach(SpriteRenderer sRend in renderers){
	            sRend.sortingLayerName = "RivalCar";
	        }
		}
		
        Object.Destroy(this);
    }
}
