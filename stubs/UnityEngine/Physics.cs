// Stand-in for Unity's physics, spheres only: overlap events between colliders and raycasts
// against them. There is no physics engine beyond that.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public float radius = 0.5f;

        internal bool live { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public class SphereCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
        /// <summary>
        /// Move only adds the motion to the position, with no collision or sliding, and returns
        /// nothing. Unity's CharacterController.Move resolves collisions and returns
        /// CollisionFlags.
        /// </summary>
        public void Move(Vector3 motion)
        {
            transform.position = transform.position + motion;
        }
    }

    public class Collision
    {
        public readonly Collider collider;

        internal Collision(Collider collider)
        {
            this.collider = collider;
        }

        public Transform transform { get { return collider.transform; } }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

        static List<Collider> LiveColliders()
        {
            return Host.objects.SelectMany(o => o.components).OfType<Collider>().Where(c => c.live).ToList();
        }

        /// <summary>The nearest live collider on the mask that the ray meets within maxDistance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            direction.Normalize();
            if (direction.sqrMagnitude == 0)
                return false;
            foreach (Collider collider in LiveColliders())
            {
                if ((layerMask & (1 << collider.gameObject.layer)) == 0)
                    continue;
                Vector3 offset = origin - collider.transform.position;
                float outside = offset.sqrMagnitude - collider.radius * collider.radius;
                float along = Vector3.Dot(offset, direction);
                float discriminant = along * along - outside;
                if (outside <= 0 || discriminant < 0)
                    continue;
                float distance = -along - (float)Math.Sqrt(discriminant);
                if (distance >= 0 && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
                    hitInfo = new RaycastHit { collider = collider, distance = distance };
            }
            return hitInfo.collider != null;
        }

        internal static void Clear()
        {
            touching.Clear();
        }

        /// <summary>Sends OnTriggerEnter or OnCollisionEnter to both sides of each pair that began to overlap.</summary>
        internal static void Step()
        {
            // Every overlapping pair gets an enter message here without any Rigidbody, and no Stay
            // or Exit message is ever sent. Unity needs a Rigidbody on one side and also sends
            // Stay and Exit.
            List<Collider> colliders = LiveColliders();
            Vector3[] centers = colliders.Select(c => c.transform.position).ToArray();
            HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
            List<Tuple<Collider, Collider>> entered = new List<Tuple<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || Vector3.Distance(centers[i], centers[j]) >= a.radius + b.radius)
                        continue;
                    Tuple<Collider, Collider> pair = Tuple.Create(a, b);
                    now.Add(pair);
                    if (!touching.Contains(pair))
                        entered.Add(pair);
                }
            }
            touching = now;
            foreach (Tuple<Collider, Collider> pair in entered)
            {
                Contact(pair.Item1, pair.Item2);
                Contact(pair.Item2, pair.Item1);
            }
        }

        static void Contact(Collider self, Collider other)
        {
            bool trigger = self.isTrigger || other.isTrigger;
            foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (!self.gameObject.activeInHierarchy)
                    return;
                if (trigger)
                    script.Send("OnTriggerEnter", other);
                else
                    script.Send("OnCollisionEnter", new Collision(other));
            }
        }
    }
}
