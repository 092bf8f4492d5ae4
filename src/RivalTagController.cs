/*
 * Sways a rival's name tag with the rival's horizontal speed. The tag image slides against the
 * direction of travel, and this object tilts with it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RivalTagController : MonoBehaviour 
{
	public Transform rivalTransform;
	public Image rivalTag;
	public Text userNameField;
  
  public float tagMoveDistance;
  public float maxSpeed;

	private Vector3 rivalTagStartPosition;
  private Transform thisTransform;
	private Vector3 lastRivalPosition;
  private string rivalUsername;
  
	void Start () 
  {
    rivalTagStartPosition = rivalTag.rectTransform.localPosition;
    thisTransform = transform;
    lastRivalPosition = rivalTransform.position;
	}
  
  public void SetUsername(string aUserName)
  {
    userNameField.text = aUserName;
  }
  
	
	void Update () 
	{
    float speed = (rivalTransform.position.x - lastRivalPosition.x) / Time.deltaTime;
    float percentage = speed / maxSpeed;
    
    
    // Horizontal speed is taken as a fraction of maxSpeed. With tagMoveDistance 10, maxSpeed 20
    // and speed 40, percentage is 2, the product 20 is clamped to 10 and the offset is -10. The
    // tilt uses percentage directly as degrees.
    float rotVal = -Mathf.Clamp(percentage * tagMoveDistance, (int)(-tagMoveDistance), (int)(tagMoveDistance));
    //then apply it to the object's transform.
    rivalTag.rectTransform.localPosition = new Vector3(rivalTagStartPosition.x + rotVal, rivalTagStartPosition.y, rivalTagStartPosition.z);

    thisTransform.rotation = Quaternion.Euler(0, 0, percentage);
    lastRivalPosition = rivalTransform.position;
		
	}
}
