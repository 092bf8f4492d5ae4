/*
 * Every frame, even in the editor, redraws a line of `positions` points spanning the tip's offset
 * from the base, and sorts it for the player car or, after ConvertToghost, the rival car.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FlagPole : MonoBehaviour
{
	public Transform baseTransform;
	public Transform tipTransform;
	public Transform flagTransform;
	public LineRenderer lineRenderer;
	public int positions = 0;
	
	void Awake()
	{
        lineRenderer.sortingLayerName = "PlayerCar";
        lineRenderer.sortingOrder = 9;
	}

	void Update ()
	{
		lineRenderer.SetVertexCount(positions);
		UpdateLinePoints(positions);
	}

    public void ConvertToghost()
    {
        lineRenderer.sortingLayerName = "RivalCar";
        lineRenderer.sortingOrder = 8;
    }
   
    void UpdateLinePoints(int lineCount)
    {   
        Vector3 tempVec3 = (tipTransform.localPosition - baseTransform.localPosition) / (positions - 1);
        for (int i = 0; i < positions; i++) 
        {
            Vector3 lineVec3 = tempVec3;
            // x grows faster toward the end: with positions 3, x runs 0, a quarter and the whole
            // base-to-tip offset, while y and z grow linearly.
            lineVec3.x = (tempVec3.x * i) / (positions-i);
            lineVec3.y = tempVec3.y * i;
            lineVec3.z = tempVec3.z * i;
            lineRenderer.SetPosition(i, lineVec3);
        }
    }
}
