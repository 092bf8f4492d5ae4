/*
 * Tracks whether a wheel is near the ground and adapts its friction to the surface it touches. At
 * start it gives the wheel's circle collider its own physics material. On each new contact
 * material it picks a friction from the tyre config by the ground material's name and reassigns
 * the material. Collisions set the ground flag, but a downward raycast against layer 12 overwrites
 * it every Update.
 */
using UnityEngine;
using Jalrivik.Belberen.Garage;

public class WheelPhysics : MonoBehaviour {
    private const float defaultBounciness = 0.2f;
    private const float defaultFriction = 0.5f;

    public Tyre     tyre;
    public VehicleTuning   tuning;
    public bool     isFrontTyre;

    private CircleCollider2D     _currentCollider;
    private PhysicsMaterial2D  tyreMaterial;
    private PhysicsMaterial2D  lastCollidedMaterial;
    private float distanceTreshold = 1.5f;

    private bool isOnGround = true;

    void Start () {
        _currentCollider = GetComponent<CircleCollider2D>();
        tyreMaterial = new PhysicsMaterial2D();
        tyreMaterial.bounciness = defaultBounciness;
        tyreMaterial.friction = defaultFriction;
        
        if(isFrontTyre) {
            tyreMaterial.name = "FrontWheelMaterial";
        } else {
            tyreMaterial.name = "RearWheelMaterial";
        }

        SwitchMaterial(tyreMaterial);
    }

    /// <summary>
    /// Also used after changing tyreMaterial's friction, since the same material object is assigned
    /// again each time.
    /// </summary>
    private void SwitchMaterial(PhysicsMaterial2D aMaterial) {
        _currentCollider.enabled = false;
        _currentCollider.sharedMaterial = aMaterial;
        _currentCollider.enabled = true;
    }
    
    private void OnCollisionEnter2D(Collision2D coll) {
        isOnGround = true;

        // Recomputes only when the contacted material differs from the last one; a null last
        // material always recomputes.
        if(lastCollidedMaterial != coll.collider.sharedMaterial || lastCollidedMaterial == null) {
            lastCollidedMaterial = coll.collider.sharedMaterial;

            tyreMaterial.friction = FrictionForGroundMaterial(lastCollidedMaterial);
            SwitchMaterial(tyreMaterial);
        }
    }

    private void OnCollisionExit2D() {
        isOnGround = false;
    }

    void Update () {
        // The raycast result overrides collision events each frame: more than 1.5 units above
        // ground means airborne, and a miss returns 0, which counts as grounded.
        float distanceToObject = GetDistanceToGround();

        if(distanceToObject > distanceTreshold) {
            isOnGround = false;
        } else {
            isOnGround = true;
        }
    }

    public float GetDistanceToGround() {
        float distance = 0.0f;
        // Only colliders on layer 12 count as ground, searched up to 100 units straight down; the
        // result is the absolute vertical gap to the hit point.
        int layerMask = 1 << 12;
        int maxDistanceToSearch = 100;
        Vector2 objectRayDirection = -Vector2.up;
        RaycastHit2D objectRay = Physics2D.Raycast((Vector2)transform.position, objectRayDirection, maxDistanceToSearch, layerMask);
        
        if(objectRay.collider != null) {
            distance =  objectRay.point.y - transform.position.y;
            if(distance < 0) {
                distance = distance * -1;
            }

            if(distance > distanceTreshold) {
                Debug.DrawLine(transform.position, new Vector3(objectRay.point.x, objectRay.point.y, 0), Color.green);
            } else {
                Debug.DrawLine(transform.position, new Vector3(objectRay.point.x, objectRay.point.y, 0), Color.red);
            }
        }

        return distance;
    }

    private float FrictionForGroundMaterial(PhysicsMaterial2D aGroundMaterial) {
        // A ground collider without a material falls back to the tyre's base friction.
        if(aGroundMaterial) {
            return FrictionForSurfaceName(aGroundMaterial.name);
        } 
        
        return (float)tyre.TyreConfig.Friction;
    }

    private float FrictionForSurfaceName(string aName) {
        // Matching is case-insensitive and by substring, in this order, so a name containing both
        // prepared and slippery uses the prepared value; unmatched names use the unknown-surface
        // entry.
        aName = aName.ToLower();
        if(aName.Contains("prepared")) {
            return (float)tyre.TyreConfig.GroundFriction[SurfaceType.PREPARED_GROUND_SURFACE_TYPE];
        }
        if(aName.Contains("slippery")) {
            return (float)tyre.TyreConfig.GroundFriction[SurfaceType.SLIPPERY_GROUND_SURFACE_TYPE];
        }
        if(aName.Contains("natural")) {
            return (float)tyre.TyreConfig.GroundFriction[SurfaceType.NATURAL_GROUND_SURFACE_TYPE];
        }
        
        return (float)tyre.TyreConfig.GroundFriction[SurfaceType.UNKNOW_GROUND_SURFACE_TYPE];
    }

    public bool IsOnGround() {
        return isOnGround;
    }
}
