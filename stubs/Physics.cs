// Stand-in for the Unity engine's plain physics, cameras and navigation: a collider is an
// axis-aligned box around its object; casts return the nearest box; Camera.main and
// ScreenPointToRay use a fixed screen; a NavMeshAgent walks straight to its destination.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Transform transform;
    }

    public class Collider : Component
    {
        public Vector3 size = Vector3.one;
        public bool isTrigger;

        internal Vector3 min => transform.position - size * 0.5f;
        internal Vector3 max => transform.position + size * 0.5f;

        internal bool Overlaps(Collider other)
        {
            for (int i = 0; i < 3; i++)
                if (min[i] >= other.max[i] || other.min[i] >= max[i]) return false;
            return true;
        }
    }

    public class CharacterController : Collider
    {
        /// <summary>Moves by the speed for one frame.</summary>
        public bool SimpleMove(Vector3 speed)
        {
            // Moves by the whole vector, y included, with no gravity and no stopping at colliders
            // in this stub; Unity's SimpleMove ignores the y speed, applies gravity and collides.
            transform.position += speed * Time.deltaTime;
            return true;
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction) =>
            Cast(ray.origin, ray.direction, 0f, maxDistance, layerMask, queryTriggerInteraction != QueryTriggerInteraction.Ignore, out hitInfo);

        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance) =>
            Cast(origin, direction, radius, maxDistance, ~0, true, out hitInfo);

        /// <summary>The nearest box, grown by the radius, that the line meets; a box that already
        /// holds the origin is not hit.</summary>
        static bool Cast(Vector3 origin, Vector3 direction, float radius, float maxDistance, int layerMask, bool triggers, out RaycastHit hitInfo)
        {
            hitInfo = default;
            Vector3 dir = direction.normalized, grow = Vector3.one * radius;
            float best = float.MaxValue;
            foreach (var c in Engine.Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0 || (c.isTrigger && !triggers)) continue;
                Vector3 lo = c.min - grow, hi = c.max + grow;
                float near = 0f, far = maxDistance;
                bool inside = true;
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    inside &= origin[i] >= lo[i] && origin[i] <= hi[i];
                    if (MathF.Abs(dir[i]) < 1e-6f)
                    {
                        if (origin[i] < lo[i] || origin[i] > hi[i]) near = float.MaxValue;
                        continue;
                    }
                    float t0 = (lo[i] - origin[i]) / dir[i], t1 = (hi[i] - origin[i]) / dir[i];
                    near = MathF.Max(near, MathF.Min(t0, t1));
                    far = MathF.Min(far, MathF.Max(t0, t1));
                }
                if (inside || near > far || near >= best) continue;
                best = near;
                hitInfo = new RaycastHit { point = origin + dir * near, distance = near, transform = c.transform };
            }
            return best <= maxDistance;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// A fixed 800 by 600 screen in this stub, whereas Unity maps the point through the
        /// camera's actual pixel size.
        /// </summary>
        const float width = 800, height = 600;
        public float fieldOfView = 60;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Ray ScreenPointToRay(Vector3 position)
        {
            float h = MathF.Tan(fieldOfView * MathF.PI / 360f);
            var local = new Vector3((position.x / width * 2 - 1) * h * width / height, (position.y / height * 2 - 1) * h, 1);
            return new Ray(transform.position, transform.TransformDirection(local));
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public Vector3 destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        void Update()
        {
            Vector3 way = destination - transform.position;
            float step = speed * Time.deltaTime;
            transform.position = way.magnitude <= step ? destination : transform.position + way.normalized * step;
        }

        public override string ToString() => "destination=" + destination;
    }
}
