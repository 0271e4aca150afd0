// Stand-in for Unity's 2D physics: rigidbodies, box colliders, line casts and layers. Not
// Unity's physics engine: a plain step (Physics2D.Step) that moves bodies under gravity, stops
// falling bodies on static solid boxes and reports boxes that start or stop touching.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints2D
    {
        None = 0,
        FreezePositionX = 1,
        FreezePositionY = 2,
        FreezeRotation = 4,
        FreezePosition = 3
    }

    public class Rigidbody2D : Component
    {
        internal Vector2 force;

        public Vector2 velocity;
        public float angularVelocity;
        public float gravityScale = 1f;
        public float mass = 1f;
        public bool isKinematic;
        public RigidbodyConstraints2D constraints;

        /// <summary>The force acts over the next physics step.</summary>
        public void AddForce(Vector2 f) => force += f;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        /// <summary>The rigidbody on this object or the nearest parent, as Unity attaches it.</summary>
        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody2D rb = t.gameObject.GetComponent<Rigidbody2D>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }

        internal virtual Vector2 Size => Vector2.zero;

        internal void Box(out Vector2 min, out Vector2 max)
        {
            Vector3 s = transform.lossyScale;
            Vector3 c = transform.TransformPoint(offset);
            Vector2 half = new Vector2(Math.Abs(Size.x * s.x) / 2f, Math.Abs(Size.y * s.y) / 2f);
            min = new Vector2(c.x - half.x, c.y - half.y);
            max = new Vector2(c.x + half.x, c.y + half.y);
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2 Size => size;
    }

    public class Collision2D
    {
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;

        public Collision2D(Collider2D other) { collider = other; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class LayerMask
    {
        static readonly Dictionary<string, int> layers = new Dictionary<string, int>();

        /// <summary>A name gets the next free user layer (8 on) the first time it is asked for.</summary>
        public static int NameToLayer(string layerName)
        {
            // An unknown name gets a new layer number from 8 up, in order of first asking, where
            // Unity returns -1 for a layer that is not defined.
            if (!layers.TryGetValue(layerName, out int layer))
                layers[layerName] = layer = 8 + layers.Count;
            return layer;
        }
    }

    public static class Physics2D
    {
        /// <summary>
        /// A fixed value here; Unity's Physics2D.gravity can be set.
        /// </summary>
        public static readonly Vector2 gravity = new Vector2(0, -9.81f);
        const float Touch = 1e-3f;

        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        internal static void Reset() => contacts = new HashSet<(Collider2D, Collider2D)>();

        static List<Collider2D> Colliders()
        {
            List<Collider2D> list = new List<Collider2D>();
            foreach (GameObject go in Engine.SceneObjects())
                if (go.activeInHierarchy)
                    foreach (Collider2D c in go.GetComponents<Collider2D>())
                        if (c.enabled) list.Add(c);
            return list;
        }

        /// <summary>The first collider on the mask's layers that the line from start to end
        /// crosses, nearest to start.</summary>
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            // Only the collider is filled in; the point, normal, distance and fraction that
            // Unity's hit carries stay unset.
            RaycastHit2D best = new RaycastHit2D();
            float bestT = float.MaxValue;
            foreach (Collider2D c in Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                c.Box(out Vector2 min, out Vector2 max);
                if (Clip(start, end, min, max, out float t) && t < bestT)
                {
                    bestT = t;
                    best = new RaycastHit2D { collider = c };
                }
            }
            return best;
        }

        /// <summary>Slab test: where along the segment (0..1) it first enters the box.</summary>
        static bool Clip(Vector2 a, Vector2 b, Vector2 min, Vector2 max, out float enter)
        {
            float t0 = 0f, t1 = 1f;
            float[] from = { a.x, a.y }, delta = { b.x - a.x, b.y - a.y }, lo = { min.x, min.y }, hi = { max.x, max.y };
            enter = 0f;
            for (int i = 0; i < 2; i++)
            {
                if (delta[i] == 0f)
                {
                    if (from[i] < lo[i] || from[i] > hi[i]) return false;
                    continue;
                }
                float ta = (lo[i] - from[i]) / delta[i], tb = (hi[i] - from[i]) / delta[i];
                if (ta > tb) (ta, tb) = (tb, ta);
                t0 = Math.Max(t0, ta);
                t1 = Math.Min(t1, tb);
                if (t0 > t1) return false;
            }
            enter = t0;
            return true;
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            a.Box(out Vector2 amin, out Vector2 amax);
            b.Box(out Vector2 bmin, out Vector2 bmax);
            return amin.x <= bmax.x + Touch && bmin.x <= amax.x + Touch && amin.y <= bmax.y + Touch && bmin.y <= amax.y + Touch;
        }

        /// <summary>One fixed step: move the bodies, land falling ones on static solid boxes, then
        /// send the enter and exit messages of the boxes that started or stopped touching.</summary>
        internal static void Step(float dt)
        {
            List<Collider2D> colliders = Colliders();
            foreach (GameObject go in Engine.SceneObjects())
            {
                Rigidbody2D rb = go.GetComponent<Rigidbody2D>();
                if (rb == null || !go.activeInHierarchy) continue;
                Move(rb, dt, colliders);
            }

            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if ((ra == null && rb == null) || ReferenceEquals(ra, rb)) continue;
                    if (Overlap(a, b)) now.Add((a, b));
                }
            foreach ((Collider2D a, Collider2D b) in now)
                if (!contacts.Contains((a, b))) Send(a, b, "Enter");
            foreach ((Collider2D a, Collider2D b) in contacts)
                if (!now.Contains((a, b)) && a != null && b != null) Send(a, b, "Exit");
            contacts = now;
        }

        static void Send(Collider2D a, Collider2D b, string phase)
        {
            if (a.isTrigger || b.isTrigger)
            {
                a.gameObject.SendMessage("OnTrigger" + phase + "2D", b);
                b.gameObject.SendMessage("OnTrigger" + phase + "2D", a);
            }
            else
            {
                a.gameObject.SendMessage("OnCollision" + phase + "2D", new Collision2D(b));
                b.gameObject.SendMessage("OnCollision" + phase + "2D", new Collision2D(a));
            }
        }

        static void Move(Rigidbody2D rb, float dt, List<Collider2D> colliders)
        {
            Transform t = rb.transform;
            // Spin never slows here, while a Unity body loses it to its default angular drag.
            if ((rb.constraints & RigidbodyConstraints2D.FreezeRotation) == 0 && rb.angularVelocity != 0)
                t.rotation = Quaternion.Euler(0, 0, rb.angularVelocity * dt) * t.rotation;
            if (!rb.isKinematic)
                rb.velocity += (gravity * rb.gravityScale + rb.force * (1f / rb.mass)) * dt;
            rb.force = Vector2.zero;
            if ((rb.constraints & RigidbodyConstraints2D.FreezePositionX) != 0) rb.velocity.x = 0;
            if ((rb.constraints & RigidbodyConstraints2D.FreezePositionY) != 0) rb.velocity.y = 0;

            Collider2D own = null;
            foreach (Collider2D c in rb.GetComponents<Collider2D>())
                if (!c.isTrigger && c.enabled) own = c;
            float bottomBefore = 0;
            if (own != null) { own.Box(out Vector2 min0, out _); bottomBefore = min0.y; }

            t.position += (Vector3)(rb.velocity * dt);

            // Only falling onto static solid boxes is resolved; walls, ceilings and other bodies
            // are passed through, where Unity's solver keeps colliders from overlapping in any
            // direction.
            if (own == null || rb.isKinematic || rb.velocity.y > 0) return;
            own.Box(out Vector2 min, out Vector2 max);
            foreach (Collider2D ground in colliders)
            {
                if (ground.isTrigger || ground.attachedRigidbody != null) continue;
                ground.Box(out Vector2 gmin, out Vector2 gmax);
                bool across = min.x < gmax.x && gmin.x < max.x;
                // Only a body that was above the top before this step lands on it.
                if (across && min.y < gmax.y && max.y > gmin.y && bottomBefore >= gmax.y - 0.1f)
                {
                    t.position += new Vector3(0, gmax.y - min.y, 0);
                    rb.velocity.y = 0;
                    own.Box(out min, out max);
                }
            }
        }
    }
}
