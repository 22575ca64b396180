// Stand-in for Unity written for this game, not Unity: box colliders, bodies and overlap queries.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1, gravityScale = 1;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
            => velocity += mode == ForceMode2D.Impulse ? force / mass : force * Time.fixedDeltaTime / mass;
    }

    public class Collider2D : Behaviour
    {
        /// <summary>
        /// Every collider here is a box of size times lossyScale, kept axis-aligned whatever the
        /// rotation, whereas Unity's BoxCollider2D turns with its transform.
        /// </summary>
        public Vector2 size = new Vector2(1, 1), offset;
        public bool isTrigger;

        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody2D>() is Rigidbody2D rb) return rb;
                return null;
            }
        }

        internal Vector2 min => Centre - Half;
        internal Vector2 max => Centre + Half;
        Vector2 Centre => (Vector2)transform.position + (Vector2)Vector3.Scale(transform.lossyScale, offset);
        Vector2 Half => new Vector2(Math.Abs(size.x * transform.lossyScale.x), Math.Abs(size.y * transform.lossyScale.y)) / 2;

        internal bool Meets(Collider2D o, float margin)
            => min.x < o.max.x + margin && o.min.x < max.x + margin && min.y < o.max.y + margin && o.min.y < max.y + margin;

        internal bool Holds(Vector2 p) => p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public static class Physics2D
    {
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
            => OverlapCircleAll(point, radius, layerMask).FirstOrDefault();

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
            => Engine.Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && Near(c, point, radius)).ToArray();

        static bool Near(Collider2D c, Vector2 p, float r)
        {
            float dx = Math.Clamp(p.x, c.min.x, c.max.x) - p.x, dy = Math.Clamp(p.y, c.min.y, c.max.y) - p.y;
            return dx * dx + dy * dy <= r * r;
        }
    }
}
