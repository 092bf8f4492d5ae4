/*
 * Shows or hides the whole object carrying this component, swaps the flag's sprite and returns a
 * separately assigned flag object.
 */
using UnityEngine;

public class VehicleFlag : MonoBehaviour
{
	public SpriteRenderer flagRenderer;
	public GameObject flagGO;
	
	public void RemoveFlag()
	{
		this.gameObject.SetActive(false);
	}
	
	public void ShowFlag()
	{
		this.gameObject.SetActive(true);
	}
	
	public void SetFlagSprite(Sprite aSprite)
	{
		this.flagRenderer.sprite = aSprite;
	}
	
	public GameObject GetFlagGameObject()
	{
		return this.flagGO;
	}
}
