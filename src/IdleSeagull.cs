/*
 * Swaps a perched bird for a flying one when anything enters its trigger. It spawns the prefab at
 * the same position and rotation and scales it. It copies this sprite's sorting layer and order
 * onto the spawned root renderer and all its child renderers, and hands its flight settings to the
 * spawned Seagull component. Then it destroys itself.
 */
using UnityEngine;

public class IdleSeagull : MonoBehaviour {
    public float flySpeed = 5f;
    public float amplitude = 1f;
    public float timeOffset;
    public float targetHeight = 10f;
    public GameObject flyingSeagullPrefab;
    public float gullScale = 1f;
    
    void OnTriggerEnter2D (Collider2D collider) {
        GameObject flyingSeagull = Instantiate (flyingSeagullPrefab, transform.position, transform.rotation);

        flyingSeagull.transform.localScale = new Vector3(gullScale, gullScale, 1);

        SpriteRenderer mySprite = GetComponent<SpriteRenderer>();
        SpriteRenderer targetRenderer = flyingSeagull.GetComponent<SpriteRenderer>();
        targetRenderer.sortingLayerID = mySprite.sortingLayerID;
        targetRenderer.sortingLayerName = mySprite.sortingLayerName;
        targetRenderer.sortingOrder = mySprite.sortingOrder;

        // The prefab must have a SpriteRenderer and a Seagull at its root; GetComponentsInChildren
        // also returns that root renderer.
        SpriteRenderer[] sprites = flyingSeagull.GetComponentsInChildren<SpriteRenderer>();
        foreach(SpriteRenderer sprite in sprites) {
            sprite.sortingLayerID = mySprite.sortingLayerID;
            sprite.sortingLayerName = mySprite.sortingLayerName;
            sprite.sortingOrder = mySprite.sortingOrder;
        }

        Seagull seagull = flyingSeagull.GetComponent<Seagull>();
        seagull.speed = flySpeed;
        seagull.timeOffset = timeOffset;
        seagull.amplitude = amplitude;
        seagull.targetHeight = targetHeight;
        Destroy(gameObject);
    }

}
