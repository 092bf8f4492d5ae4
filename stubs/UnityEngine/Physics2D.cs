// Stand-in for UnityEngine's 2D physics: bodies, colliders and joints keep what is set; nothing is simulated; raycasts hit nothing.
namespace UnityEngine
{
    public enum RigidbodyInterpolation2D { None = 0, Interpolate = 1, Extrapolate = 2 }

    public sealed class Rigidbody2D : Component
    {
        public float mass { get; set; } = 1f;
        public float gravityScale { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public RigidbodyInterpolation2D interpolation { get; set; }
        /// <summary>
        /// Stays as set (zero by default), whereas Unity computes the centre of mass from the
        /// attached colliders unless a script sets it.
        /// </summary>
        public Vector2 centerOfMass { get; set; }
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float rotation { get; set; }
        public bool isKinematic { get; set; }

        // No simulation: the rotation is taken at once; forces are ignored.
        public void MoveRotation(float angle) { rotation = angle; }
        public void AddForce(Vector2 force) { }
    }

    public class PhysicsMaterial2D : Object
    {
        public PhysicsMaterial2D() { }
        public PhysicsMaterial2D(string name) { this.name = name; }
        public float friction { get; set; } = 0.4f;
        public float bounciness { get; set; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public PhysicsMaterial2D sharedMaterial { get; set; }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
    }

    public sealed class PolygonCollider2D : Collider2D
    {
        Vector2[] pts = new Vector2[0];
        public Vector2[] points { get { return (Vector2[])pts.Clone(); } set { pts = value == null ? new Vector2[0] : (Vector2[])value.Clone(); } }
    }

    // Nothing collides by itself: a host or test builds one to send OnCollisionEnter2D.
    public class Collision2D
    {
        public Collision2D(Collider2D collider) { this.collider = collider; }
        public Collider2D collider { get; private set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public Vector2 normal { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics2D
    {
        // Nothing is ever hit: collider is null.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) { return new RaycastHit2D(); }
    }

    public struct JointSuspension2D
    {
        public float dampingRatio { get; set; }
        public float frequency { get; set; }
        public float angle { get; set; }
    }

    public struct JointMotor2D
    {
        public float motorSpeed { get; set; }
        public float maxMotorTorque { get; set; }
    }

    public struct JointAngleLimits2D
    {
        public float min { get; set; }
        public float max { get; set; }
    }

    [RequireComponent(typeof(Rigidbody2D))]
    public class Joint2D : Behaviour
    {
        public Rigidbody2D connectedBody { get; set; }
        public bool enableCollision { get; set; }
    }

    public class AnchoredJoint2D : Joint2D
    {
        public Vector2 anchor { get; set; }
        public Vector2 connectedAnchor { get; set; }
    }

    public sealed class WheelJoint2D : AnchoredJoint2D
    {
        public JointSuspension2D suspension { get; set; } = new JointSuspension2D { dampingRatio = 0.7f, frequency = 2f, angle = 90f };
        public JointMotor2D motor { get; set; } = new JointMotor2D { maxMotorTorque = 10000f };
        public bool useMotor { get; set; }

        // No simulation: the motor applies no torque.
        public float GetMotorTorque(float timeStep) { return 0f; }
    }

    public sealed class HingeJoint2D : AnchoredJoint2D
    {
        public bool useLimits { get; set; }
        public JointAngleLimits2D limits { get; set; }
    }

    public sealed class DistanceJoint2D : AnchoredJoint2D
    {
        public bool autoConfigureDistance { get; set; } = true;
        public float distance { get; set; } = 1f;
        public bool maxDistanceOnly { get; set; }
    }

    public sealed class SliderJoint2D : AnchoredJoint2D { }

    public sealed class SpringJoint2D : AnchoredJoint2D { }
}
