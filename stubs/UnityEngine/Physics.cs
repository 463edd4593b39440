// Stand-in for the Unity engine's 2D physics parts that the scripts call: Rigidbody2D, the box and
// circle colliders, Collision2D and Physics2D.Raycast. No solver: Engine.cs moves the bodies,
// reports overlaps as contacts and turns a moving body back off a collider with no body, as a fully
// bouncy material does. Shapes are axis-aligned and scaled by localScale.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public bool isKinematic;
        public float mass = 1;
        public float angularVelocity;

        // One physics step of Unity's default 0.02 s.
        public void AddForce(Vector2 force) { velocity = velocity + force * (0.02f / mass); }
        public void AddTorque(float torque) { angularVelocity += torque * 0.02f / mass; }
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal Vector2 center
        {
            get
            {
                Vector3 scale = transform.localScale;
                return new Vector2(transform.position.x + offset.x * scale.x, transform.position.y + offset.y * scale.y);
            }
        }
        internal abstract bool Holds(Vector2 point);
        internal abstract Vector2 half { get; }

        /// <summary>The contact's unit normal, from the other collider toward this one.</summary>
        internal Vector2 Normal(Collider2D other)
        {
            if (this is BoxCollider2D && other is CircleCollider2D) return other.Normal(this) * -1;
            Vector2 d = center - other.center;
            // A circle on a box: from the box's nearest point to the circle's centre.
            Vector2 n = this is CircleCollider2D && other is BoxCollider2D
                ? d - new Vector2(Math.Clamp(d.x, -other.half.x, other.half.x), Math.Clamp(d.y, -other.half.y, other.half.y))
                : d;
            if (this is CircleCollider2D && n.sqrMagnitude > 0) return n * (1 / (float)Math.Sqrt(n.sqrMagnitude));
            // Two boxes, or a centre inside the box: the axis on which they overlap least.
            float x = half.x + other.half.x - Math.Abs(d.x), y = half.y + other.half.y - Math.Abs(d.y);
            return x < y ? new Vector2(d.x < 0 ? -1 : 1, 0) : new Vector2(0, d.y < 0 ? -1 : 1);
        }

        internal bool Overlaps(Collider2D other)
        {
            if (this is CircleCollider2D && other is BoxCollider2D) return other.Overlaps(this);
            Vector2 d = other.center - center;
            if (other is CircleCollider2D circle)
            {
                float r = circle.scaledRadius;
                if (this is CircleCollider2D self) return d.sqrMagnitude < (self.scaledRadius + r) * (self.scaledRadius + r);
                Vector2 half = ((BoxCollider2D)this).half;
                Vector2 nearest = new Vector2(Math.Clamp(d.x, -half.x, half.x), Math.Clamp(d.y, -half.y, half.y));
                return (d - nearest).sqrMagnitude < r * r;
            }
            Vector2 a = ((BoxCollider2D)this).half, b = ((BoxCollider2D)other).half;
            return Math.Abs(d.x) < a.x + b.x && Math.Abs(d.y) < a.y + b.y;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 half
        {
            get { return new Vector2(Math.Abs(size.x * transform.localScale.x) / 2, Math.Abs(size.y * transform.localScale.y) / 2); }
        }
        internal override bool Holds(Vector2 point)
        {
            Vector2 d = point - center;
            return Math.Abs(d.x) <= half.x && Math.Abs(d.y) <= half.y;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal float scaledRadius
        {
            get { return radius * Math.Max(Math.Abs(transform.localScale.x), Math.Abs(transform.localScale.y)); }
        }
        internal override Vector2 half { get { return new Vector2(scaledRadius, scaledRadius); } }
        internal override bool Holds(Vector2 point) { return (point - center).sqrMagnitude <= scaledRadius * scaledRadius; }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }
        public Collider2D collider { get; }
        internal Collision2D(Collider2D other) { collider = other; gameObject = other.gameObject; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>Hits the first enabled collider on an active object whose shape holds the origin.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return new RaycastHit2D { collider = Engine.Colliders().FirstOrDefault(c => c.Holds(origin)) };
        }
    }
}
