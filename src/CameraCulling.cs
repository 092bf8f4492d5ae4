/*
 * Each frame, hides the Underwater layer from the attached camera at world y zero or above and
 * shows it below zero, by toggling that layer's bit in the camera's culling mask.
 */
using UnityEngine;
 
public class CameraCulling : MonoBehaviour {
	
	Transform thisTransform;
	Camera thisCamera;
	int underwaterLayer;
	
	void Start ()
	{
		thisTransform = transform;
		thisCamera = GetComponent<Camera>();
		underwaterLayer = LayerMask.NameToLayer("Underwater");
	}
	
	void Update ()
	{
		if (thisTransform.position.y >= 0)
		{
			HideUnderwaterLayer();
		}
		else
		{
			ShowUnderwaterLayer();
		}
	}
	
	bool ShowingUnderwaterLayer()
	{
		return (thisCamera.cullingMask & (1 << underwaterLayer)) > 0;
	}
	
	void HideUnderwaterLayer()
	{
		if (ShowingUnderwaterLayer())
		{
			 // XOR flips the bit, and the check above ensures the flip here clears it; the one in
			 // ShowUnderwaterLayer sets it.
			 thisCamera.cullingMask ^= (1 << underwaterLayer);
        }
	}
	
	void ShowUnderwaterLayer()
	{
		if (!ShowingUnderwaterLayer())
		{
			 thisCamera.cullingMask ^= (1 << underwaterLayer);
        }		
	}
}
