// Stand-in for the Unity engine: 2D bodies, colliders, triggers and line casts, kept plain.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);
    }

    /// <summary>A shape centred on its object: a box of half size half, grown by round all round.</summary>
    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        internal abstract Vector2 half { get; }
        internal abstract float round { get; }

        internal bool Overlaps(Collider2D other)
        {
            Vector2 d = transform.position - other.transform.position;
            float ex = Math.Abs(d.x) - half.x - other.half.x, ey = Math.Abs(d.y) - half.y - other.half.y;
            float r = round + other.round, gx = Math.Max(ex, 0), gy = Math.Max(ey, 0);
            return ex < 0 && ey < 0 || gx * gx + gy * gy < r * r;
        }

        /// <summary>The fraction of the way from a along d at which the segment first meets the shape, or infinity.</summary>
        internal abstract float Enter(Vector2 a, Vector2 d);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override Vector2 half => Vector2.zero;
        internal override float round => radius;

        internal override float Enter(Vector2 a, Vector2 d)
        {
            Vector2 f = a - (Vector2)transform.position;
            float A = d.x * d.x + d.y * d.y, B = 2 * (f.x * d.x + f.y * d.y), C = f.x * f.x + f.y * f.y - radius * radius;
            if (C <= 0) return 0;
            float disc = B * B - 4 * A * C;
            float t = disc < 0 || A == 0 ? -1 : (-B - (float)Math.Sqrt(disc)) / (2 * A);
            return t >= 0 && t <= 1 ? t : float.PositiveInfinity;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2 half => new Vector2(size.x / 2, size.y / 2);
        internal override float round => 0;

        internal override float Enter(Vector2 a, Vector2 d)
        {
            Vector2 c = transform.position;
            float from = 0, to = 1;
            return Slab(a.x, d.x, c.x, half.x, ref from, ref to) && Slab(a.y, d.y, c.y, half.y, ref from, ref to)
                ? from : float.PositiveInfinity;
        }

        static bool Slab(float a, float d, float c, float h, ref float from, ref float to)
        {
            if (d == 0) return Math.Abs(a - c) <= h;
            float u = (c - h - a) / d, v = (c + h - a) / d;
            from = Math.Max(from, Math.Min(u, v));
            to = Math.Min(to, Math.Max(u, v));
            return from <= to;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>The first solid collider that the segment meets going from start; one that holds start comes first.</summary>
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end)
        {
            var hit = new RaycastHit2D();
            float best = float.PositiveInfinity;
            foreach (var c in Colliders())
            {
                float t = c.isTrigger ? float.PositiveInfinity : c.Enter(start, end - start);
                if (t < best)
                {
                    best = t;
                    hit.collider = c;
                }
            }
            return hit;
        }

        static List<Collider2D> Colliders()
        {
            var list = new List<Collider2D>();
            foreach (var o in GameObject.all)
                foreach (var c in o.components)
                    if (o.activeSelf && c is Collider2D col && col.enabled) list.Add(col);
            return list;
        }

        /// <summary>
        /// After a fixed step: OnTriggerEnter2D to both objects of each pair that overlaps now but did
        /// not at the step before, where one is a trigger and one has a Rigidbody2D.
        /// </summary>
        internal static void DetectTriggers()
        {
            var all = Colliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (var a in all)
                if (a.GetComponent<Rigidbody2D>() != null)
                    foreach (var b in all)
                        if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && a.Overlaps(b)
                            && (a.id < b.id || b.GetComponent<Rigidbody2D>() == null))
                            now.Add((a, b));
            var entered = new List<(Collider2D, Collider2D)>();
            foreach (var p in now)
                if (!touching.Contains(p)) entered.Add(p);
            touching = now;
            foreach (var (a, b) in entered)
            {
                Engine.SendTrigger(a.gameObject, b);
                Engine.SendTrigger(b.gameObject, a);
            }
        }
    }
}
