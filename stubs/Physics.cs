// Stands in for Unity's physics: colliders are axis-aligned boxes (BoxCollider center and size,
// CharacterController a 1x2x1 box, the object's scale ignored) around the transform. After each fixed step
// every pair of enabled colliders on active objects of different roots whose boxes overlap gets
// OnTriggerEnter once, OnTriggerStay each step and OnTriggerExit when apart (or gone) if either is a
// trigger, else OnCollisionEnter once per contact; each side's behaviours get the other collider.
// Physics.Raycast (nearest box) and OverlapSphere. Rigidbody only holds its values; nothing falls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints { FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotation = 112 }

	public struct Bounds
	{
		public Vector3 center, extents;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
		public Vector3 min => center - extents;
		public Vector3 max => center + extents;
		public bool Intersects(Bounds b) => min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
		public Vector3 ClosestPoint(Vector3 p) => new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
	}

	public struct Ray
	{
		Vector3 dir;
		public Vector3 origin;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }
		public Vector3 direction => dir;
	}

	public struct RaycastHit
	{
		/// <summary>
		/// Only collider is ever filled here; Unity's RaycastHit also carries the hit point, normal
		/// and distance.
		/// </summary>
		public Collider collider { get; internal set; }
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		internal virtual Vector3 Center => Vector3.zero;
		internal virtual Vector3 Size => Vector3.one;
		// The box turned with the transform, then fitted with an axis-aligned box.
		public Bounds bounds
		{
			get
			{
				Quaternion q = transform.rotation;
				Vector3 e = Size * 0.5f, ax = q * Vector3.right, ay = q * Vector3.up, az = q * Vector3.forward;
				Vector3 ext = new Vector3(Mathf.Abs(ax.x) * e.x + Mathf.Abs(ay.x) * e.y + Mathf.Abs(az.x) * e.z,
					Mathf.Abs(ax.y) * e.x + Mathf.Abs(ay.y) * e.y + Mathf.Abs(az.y) * e.z, Mathf.Abs(ax.z) * e.x + Mathf.Abs(ay.z) * e.y + Mathf.Abs(az.z) * e.z);
				return new Bounds(transform.position + q * Center, ext * 2f);
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override Vector3 Center => center;
		internal override Vector3 Size => size;
	}

	public class CharacterController : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2f;
		internal override Vector3 Center => center;
		internal override Vector3 Size => new Vector3(radius * 2f, height, radius * 2f);
		/// <summary>
		/// The motion is added to the position with no collision checks and nothing is returned,
		/// while Unity's Move slides along colliders and returns CollisionFlags.
		/// </summary>
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic, useGravity = true;
		public RigidbodyConstraints constraints;
		public void AddForce(Vector3 force) { }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>(), colliding = new HashSet<(Collider, Collider)>();

		internal static void Clear() { touching.Clear(); colliding.Clear(); }

		static List<Collider> Colliders()
		{
			var l = new List<Collider>();
			foreach (GameObject go in Engine.objects)
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.comps) if (c is Collider && ((Collider)c).enabled && !c.destroyed) l.Add((Collider)c);
			return l;
		}

		internal static void Step()
		{
			List<Collider> cs = Colliders();
			Bounds[] b = cs.ConvertAll(c => c.bounds).ToArray();
			Transform[] roots = cs.ConvertAll(c => c.transform.root).ToArray();
			var nowTouching = new HashSet<(Collider, Collider)>();
			var nowColliding = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++)
				{
					if (roots[i] == (object)roots[j] || !b[i].Intersects(b[j])) continue;
					Collider x = cs[i], y = cs[j];
					if (x.id > y.id) { x = cs[j]; y = cs[i]; }
					// No Rigidbody is needed for these messages: any two overlapping colliders
					// from different roots pair up here, while Unity sends trigger and collision
					// messages only when a Rigidbody is attached to at least one side.
					if (x.isTrigger || y.isTrigger)
					{
						nowTouching.Add((x, y));
						string m = touching.Contains((x, y)) ? "OnTriggerStay" : "OnTriggerEnter";
						Tell(x, m, y); Tell(y, m, x);
					}
					else if (nowColliding.Add((x, y)) && !colliding.Contains((x, y)))
					{
						Tell(x, "OnCollisionEnter", new Collision { collider = y });
						Tell(y, "OnCollisionEnter", new Collision { collider = x });
					}
				}
			foreach (var p in touching)
				if (!nowTouching.Contains(p)) { Tell(p.Item1, "OnTriggerExit", p.Item2); Tell(p.Item2, "OnTriggerExit", p.Item1); }
			touching = nowTouching;
			colliding = nowColliding;
		}

		static void Tell(Collider c, string message, object other) { if (!c.destroyed) Engine.Send(c.gameObject, message, other); }

		/// <summary>
		/// Because near starts at 0, a ray whose origin is inside a box hits that box at distance
		/// 0. Unity's raycasts do not detect colliders that contain the ray's origin.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			foreach (Collider c in Colliders())
			{
				Bounds b = c.bounds;
				float near = 0f, far = best;
				float[] o3 = { ray.origin.x, ray.origin.y, ray.origin.z }, d3 = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] lo3 = { b.min.x, b.min.y, b.min.z }, hi3 = { b.max.x, b.max.y, b.max.z };
				for (int a = 0; a < 3 && near <= far; a++)
				{
					float o = o3[a], d = d3[a], lo = lo3[a], hi = hi3[a];
					if (Mathf.Abs(d) < 1e-9f) { if (o < lo || o > hi) far = -1f; continue; }
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Mathf.Max(near, Mathf.Min(t1, t2));
					far = Mathf.Min(far, Mathf.Max(t1, t2));
				}
				if (near <= far && (hitInfo.collider == null || near < best))
				{
					best = near;
					hitInfo = new RaycastHit { collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Colliders().FindAll(c => (c.bounds.ClosestPoint(position) - position).sqrMagnitude <= radius * radius).ToArray();
		}
	}
}
