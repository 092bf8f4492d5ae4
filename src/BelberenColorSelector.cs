/*
 * Sets the SpriteRenderer color of each object in bodyBaseParts to one given color.
 */
using UnityEngine;

public class BelberenColorSelector : MonoBehaviour {
	
	public GameObject[] bodyBaseParts;
	public void SetColor(Color color){
		foreach(GameObject part in bodyBaseParts){
			part.GetComponent<SpriteRenderer>().color = color;
		}
	}
}
