// Plain stand-in for the Unity engine's physics and camera (UnityEngine): boxes given by position and
// localScale, bodies moved by force and velocity, contact messages and ray casts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1;
        Vector3 force, torque;

        public void AddForce(float x, float y, float z) => force += new Vector3(x, y, z);
        public void AddTorque(float x, float y, float z) => torque += new Vector3(x, y, z);

        internal void Move(float dt)
        {
            velocity += force * (dt / mass);
            // Unlike Unity, torque is divided by mass rather than by the inertia tensor, and Move
            // adds no gravity, where a Unity body falls by default.
            angularVelocity += torque * (dt / mass);
            force = torque = Vector3.zero;
            transform.position += velocity * dt;
            var turn = angularVelocity * (dt * 57.29578f);
            transform.Rotate(turn.x, turn.y, turn.z);
        }
    }

    /// <summary>
    /// Unlike Unity's colliders, the box is the object's localScale centred on its position, with
    /// rotation and parent scale ignored, and only an object's first Collider counts.
    /// </summary>
    public class Collider : Component
    {
        public bool isTrigger;

        /// <summary>How far the two boxes overlap along one axis; negative when apart.</summary>
        internal float Overlap(Collider other, int axis) =>
            (transform.localScale[axis] + other.transform.localScale[axis]) / 2 - Math.Abs(transform.position[axis] - other.transform.position[axis]);
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        internal static HashSet<(Collider own, Collider other)> contacts = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders() => Engine.objects.Select(g => g.GetComponent<Collider>()).Where(c => c != null).ToList();

        /// <summary>
        /// Moves each body, pushes it back out of the solid colliders it moved into, then sends
        /// OnCollisionEnter/Exit (solid) or OnTriggerEnter/Exit (trigger) for contacts that began or ended.
        /// A body's own messages go to its object; the other object hears of it when it has no body of its own.
        /// </summary>
        internal static void Step()
        {
            var colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var body in Engine.objects.Select(g => g.rigidbody).Where(b => b != null).ToList())
            {
                body.Move(Time.fixedDeltaTime);
                var own = body.gameObject.GetComponent<Collider>();
                if (own == null) continue;
                foreach (var other in colliders.Where(c => c != own))
                {
                    var overlap = new[] { own.Overlap(other, 0), own.Overlap(other, 1), own.Overlap(other, 2) };
                    var solid = !own.isTrigger && !other.isTrigger;
                    if (solid && overlap.All(o => o > 0))
                    {
                        var axis = Array.IndexOf(overlap, overlap.Min());
                        var side = own.transform.position[axis] < other.transform.position[axis] ? -1 : 1;
                        var position = body.transform.position;
                        position[axis] += side * overlap[axis];
                        body.transform.position = position;
                        if (body.velocity[axis] * side < 0) body.velocity[axis] = 0;
                        overlap[axis] = 0;
                    }
                    if (overlap.All(o => solid ? o > -0.001f : o > 0)) now.Add((own, other));
                }
            }
            foreach (var pair in now.Except(contacts)) Tell(pair, "Enter");
            foreach (var pair in contacts.Except(now)) Tell(pair, "Exit");
            contacts = now;
        }

        static void Tell((Collider own, Collider other) pair, string change)
        {
            if (pair.own.isTrigger || pair.other.isTrigger)
            {
                Engine.Send(pair.own.gameObject, "OnTrigger" + change, pair.other);
                if (pair.other.rigidbody == null) Engine.Send(pair.other.gameObject, "OnTrigger" + change, pair.own);
            }
            else
            {
                Engine.Send(pair.own.gameObject, "OnCollision" + change, new Collision { gameObject = pair.other.gameObject });
                if (pair.other.rigidbody == null) Engine.Send(pair.other.gameObject, "OnCollision" + change, new Collision { gameObject = pair.own.gameObject });
            }
        }

        /// <summary>The nearest collider that the ray passes through.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            var best = float.MaxValue;
            foreach (var c in Colliders())
            {
                // near starts at 0, so a box that holds the ray origin is hit at distance 0,
                // whereas Unity ignores colliders the ray starts inside.
                float near = 0, far = float.MaxValue;
                for (var axis = 0; axis < 3; axis++)
                {
                    float low = c.transform.position[axis] - c.transform.localScale[axis] / 2, high = low + c.transform.localScale[axis];
                    float o = ray.origin[axis], d = ray.direction[axis];
                    if (Math.Abs(d) < 1e-6f) { if (o < low || o > high) far = -1; continue; }
                    float t1 = (low - o) / d, t2 = (high - o) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far && near < best) { best = near; hitInfo.transform = c.transform; }
            }
            return hitInfo.transform != null;
        }
    }

    /// <summary>Orthographic, looking along +z; orthographicSize is half the height it sees.</summary>
    public class Camera : Component
    {
        public float orthographicSize = 12;

        /// <summary>
        /// Unity returns the first enabled camera tagged MainCamera; this returns the first camera
        /// in the scene, whatever its tag.
        /// </summary>
        public static Camera main => Engine.objects.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float UnitsPerPixel => 2 * orthographicSize / Screen.height;

        public Ray ScreenPointToRay(Vector3 position)
        {
            var c = transform.position;
            var origin = new Vector3(c.x + (position.x - Screen.width / 2f) * UnitsPerPixel, c.y + (position.y - Screen.height / 2f) * UnitsPerPixel, c.z);
            return new Ray(origin, new Vector3(0, 0, 1));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var c = transform.position;
            return new Vector3((position.x - c.x) / UnitsPerPixel + Screen.width / 2f, (position.y - c.y) / UnitsPerPixel + Screen.height / 2f, position.z - c.z);
        }
    }
}
