/*
 * At start, also in the editor, sets this object's renderer to the configured sorting layer and
 * order.
 */
using UnityEngine;

[ExecuteInEditMode]  
public class SortingLayer : MonoBehaviour {

    public int orderInLayer;  
    public string sortingLayer = "Default";
    
    void Start () {  
        GetComponent<Renderer>().sortingLayerName = sortingLayer;  
        GetComponent<Renderer>().sortingOrder = orderInLayer;  
    }
}
