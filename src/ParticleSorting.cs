/*
 * Once at start, copies the configured sorting layer name and order onto the renderer of this
 * object's particle system.
 */
using UnityEngine;

public class ParticleSorting : MonoBehaviour {  
    public int orderInLayer;  
    public string SortingLayer = "Default";  
  
    void Start () {  
        gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = SortingLayer;  
        gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = orderInLayer;  
    }  
}
