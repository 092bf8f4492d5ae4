/*
 * Releases a spring by disabling the HingeJoint2D that holds it, once enough colliders overlap
 * this trigger at the same time. Every frame it also stretches a spring sprite in proportion to
 * how far this object has risen since Start.
 */
using UnityEngine;

public class SpringTrigger : MonoBehaviour
{
    public GameObject spring;
    public int requredCollisionCount = 2;
    public Vector2 springForce;
    public bool autoReset;

    private bool isSprung;
    private int concurrentCollisions = 0;
    private HingeJoint2D lockJoint;

	// for the animation
    private Transform thisTransform;
    private float inititalY;
    private float springSpriteHeight;

    public void Start()
    {
        lockJoint = GetComponent<HingeJoint2D>();
        thisTransform = transform;
        inititalY = thisTransform.position.y;
        // At this height (30 / 4 = 7.5 units), a rise of 7.5 gives a sprite scale of 1.
        springSpriteHeight = 30f / 4f;
    }

    void Update()
    {
        // A rise of 3 gives scale 3 / 7.5 = 0.4 and places the sprite at y = 4 × 0.4 = 1.6.
        var diff = thisTransform.position.y - inititalY;
        var scale = diff / springSpriteHeight;
        spring.transform.localScale = new Vector3(spring.transform.localScale.x, scale, 1);
        spring.transform.position = new Vector3(spring.transform.position.x, 4f * scale, spring.transform.position.z);
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        concurrentCollisions++;
        // Counts every enter up and every exit down. With the default of 2, the second collider
        // inside at once releases the spring.
        if (concurrentCollisions >= requredCollisionCount)
        {
            Spring();
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        concurrentCollisions--;
    }

    void Spring()
    {
        // Without autoReset, the joint is disabled only on the first release. With autoReset,
        // every qualifying enter disables it again.
        if (!isSprung || autoReset)
        {
            Debug.Log("SPRING!");
            isSprung = true;
            lockJoint.enabled = false;
        }
    }

}
