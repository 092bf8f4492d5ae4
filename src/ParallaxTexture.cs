using UnityEngine;

public class ParallaxTexture : MonoBehaviour {
    private Renderer renderer;
    public float speed;

    // Use this for initialization
    void Start () {
        renderer = GetComponent<Renderer>();
    }
	
	// Update is called once per frame
	void Update () {
        float dx = transform.parent.position.x;
        float dy = transform.parent.position.y;
        // Offset is position over speed: x=10, speed=5 gives 2. Speed must be nonzero.
        renderer.material.SetTextureOffset("_MainTex",new Vector2(dx / speed, dy/speed));
    }
}
