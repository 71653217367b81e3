// Stand-in for the Unity engine, not Unity itself: axis-aligned box colliders, rigidbodies that fall
// and land, and the trigger and collision messages of each physics step.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    /// <summary>An axis-aligned box at its object's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;

        internal Vector3 min => transform.position + center - size * 0.5f;
        internal Vector3 max => transform.position + center + size * 0.5f;

        /// <summary>Within margin of each other on every axis; a negative margin asks for a real overlap.</summary>
        internal bool Touches(BoxCollider o, float margin, bool height = true) =>
            min.x <= o.max.x + margin && o.min.x <= max.x + margin &&
            min.z <= o.max.z + margin && o.min.z <= max.z + margin &&
            (!height || (min.y <= o.max.y + margin && o.min.y <= max.y + margin));
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public float mass = 1;
        internal Vector3 velocity;

        /// <summary>As Unity's default force mode over one step.</summary>
        public void AddForce(Vector3 force) => velocity += force * (PlayerLoop.frameTime / mass);

        /// <summary>Moves by its velocity and rests on top of a solid collider that it falls onto.</summary>
        internal void Move(float dt, List<BoxCollider> solids)
        {
            if (useGravity) velocity.y -= 9.81f * dt;
            var box = solids.Find(c => c.gameObject == gameObject);
            float bottom = box ? box.min.y : 0;
            transform.position += velocity * dt;
            if (!box || velocity.y > 0) return;
            foreach (var o in solids)
                if (o.gameObject != gameObject && box.Touches(o, -Physics.margin, false) &&
                    box.min.y < o.max.y && bottom >= o.max.y - Physics.margin)
                {
                    transform.position += new Vector3(0, o.max.y - box.min.y, 0);
                    velocity.y = 0;
                }
        }
    }

    public class Collision
    {
        internal Collision(Collider other) => collider = other;
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    static class Physics
    {
        internal const float margin = 1e-3f;
        static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();

        internal static void Clear() => contacts.Clear();

        /// <summary>Moves the rigidbodies, then sends OnTriggerEnter / OnTriggerExit where one of two
        /// touching colliders is a trigger and OnCollisionEnter / Stay / Exit where neither is, to the
        /// scripts on both objects. Disabled colliders and inactive objects take no part.</summary>
        internal static void Step(float dt)
        {
            var live = PlayerLoop.objects.Where(o => o.InScene).ToList();
            var boxes = live.SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.enabled && !c.destroyed).ToList();
            var taking = boxes.ToHashSet();
            var solids = boxes.Where(c => !c.isTrigger).ToList();
            foreach (var rb in live.Select(o => o.GetComponent<Rigidbody>()).Where(r => r)) rb.Move(dt, solids);

            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].gameObject != boxes[j].gameObject && boxes[i].Touches(boxes[j], margin))
                        now.Add((boxes[i], boxes[j]));
            foreach (var (a, b) in contacts)
                if (!now.Contains((a, b)) && taking.Contains(a) && taking.Contains(b))
                    Send(a, b, "Exit");
            foreach (var (a, b) in now)
                Send(a, b, contacts.Contains((a, b)) ? "Stay" : "Enter");
            contacts = now;
        }

        static void Send(BoxCollider a, BoxCollider b, string phase)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            if (trigger && phase == "Stay") return;
            Message(a.gameObject, (trigger ? "OnTrigger" : "OnCollision") + phase, trigger ? b : new Collision(b));
            Message(b.gameObject, (trigger ? "OnTrigger" : "OnCollision") + phase, trigger ? a : new Collision(a));
        }

        static void Message(GameObject target, string message, object arg)
        {
            foreach (var m in target.components.OfType<MonoBehaviour>().ToList()) m.Call(message, arg);
        }
    }
}
