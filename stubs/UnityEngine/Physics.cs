// Stand-in for the Unity engine: plain physics (Collider, BoxCollider, SphereCollider, CharacterController,
// Rigidbody, Physics), written from how the game's scripts use them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// A collider's shape in the world: an axis-aligned box, or a vertical segment with a radius
	// (a sphere has a segment of length 0, a CharacterController is a capsule).
	struct Shape
	{
		public bool box;
		public Vector3 min, max;      // box
		public Vector3 a;             // segment: x, z of the axis, y from a.y up to top
		public float top, radius;

		public static Shape Box(Vector3 center, Vector3 half)
		{
			return new Shape { box = true, min = center - half, max = center + half };
		}

		public static Shape Capsule(Vector3 bottom, float top, float radius)
		{
			return new Shape { a = bottom, top = top, radius = radius };
		}

		static float Gap(float aMin, float aMax, float bMin, float bMax)
		{
			if (aMax < bMin) return bMin - aMax;
			if (bMax < aMin) return aMin - bMax;
			return 0;
		}

		public static bool Overlap(Shape s, Shape t)
		{
			if (s.box && t.box)
			{
				return s.min.x <= t.max.x && t.min.x <= s.max.x && s.min.y <= t.max.y && t.min.y <= s.max.y
					&& s.min.z <= t.max.z && t.min.z <= s.max.z;
			}
			if (s.box) return Overlap(t, s);
			float dx, dy, dz, reach;
			if (t.box)
			{
				dx = Gap(s.a.x, s.a.x, t.min.x, t.max.x);
				dz = Gap(s.a.z, s.a.z, t.min.z, t.max.z);
				dy = Gap(s.a.y, s.top, t.min.y, t.max.y);
				reach = s.radius;
			}
			else
			{
				dx = s.a.x - t.a.x;
				dz = s.a.z - t.a.z;
				dy = Gap(s.a.y, s.top, t.a.y, t.top);
				reach = s.radius + t.radius;
			}
			return dx * dx + dy * dy + dz * dz <= reach * reach;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		// The Rigidbody on this object or the nearest parent.
		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = (Rigidbody)t.gameObject.GetComponent(typeof(Rigidbody));
					if (rb != null) return rb;
				}
				return null;
			}
		}

		internal virtual Shape WorldShape() { return Shape.Capsule(transform.position, transform.position.y, 0); }

		internal bool inWorld { get { return enabled && !destroyed && !pendingDestroy && !gameObject.pendingDestroy && gameObject.live; } }

		internal override void CopyEngineState(Component source)
		{
			Collider c = (Collider)source;
			enabled = c.enabled;
			isTrigger = c.isTrigger;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		/// <summary>
		/// The box stays axis-aligned whatever the transform's rotation, unlike Unity, where a box
		/// collider turns with its object.
		/// </summary>
		internal override Shape WorldShape()
		{
			Vector3 s = transform.lossyScale;
			Vector3 half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) * 0.5f;
			return Shape.Box(transform.TransformPoint(center), half);
		}

		internal override void CopyEngineState(Component source)
		{
			base.CopyEngineState(source);
			BoxCollider b = (BoxCollider)source;
			center = b.center;
			size = b.size;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;

		internal override Shape WorldShape()
		{
			Vector3 s = transform.lossyScale;
			float scale = Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			Vector3 c = transform.TransformPoint(center);
			return Shape.Capsule(c, c.y, radius * scale);
		}

		internal override void CopyEngineState(Component source)
		{
			base.CopyEngineState(source);
			SphereCollider s = (SphereCollider)source;
			center = s.center;
			radius = s.radius;
		}
	}

	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	// An upright capsule (scale ignored) that moves with Move: the ground is y = 0, static boxes are walls in x.
	public class CharacterController : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
		bool mGrounded;

		public bool isGrounded { get { return mGrounded; } }

		float Bottom(Vector3 pos) { return pos.y + center.y - height * 0.5f; }

		internal override Shape WorldShape()
		{
			Vector3 c = transform.position + center;
			float half = Math.Max(height * 0.5f - radius, 0);
			return Shape.Capsule(new Vector3(c.x, c.y - half, c.z), c.y + half, radius);
		}

		public CollisionFlags Move(Vector3 motion)
		{
			const float eps = 1e-4f;
			Vector3 old = transform.position;
			Vector3 p = old + motion;
			CollisionFlags flags = CollisionFlags.None;
			Transform myRoot = transform.root;

			foreach (Collider other in Physics.Colliders())
			{
				BoxCollider box = other as BoxCollider;
				if (box == null || box.isTrigger || box.transform.root == myRoot || Physics.Ignored(this, box)) continue;
				if (box.attachedRigidbody != null) continue;
				Shape b = box.WorldShape();
				float bottom = Bottom(p), top = bottom + height;
				if (!(bottom < b.max.y - eps && top > b.min.y + eps)) continue;
				float cz = p.z + center.z;
				if (!(cz + radius > b.min.z && cz - radius < b.max.z)) continue;
				float oldX = old.x + center.x;
				if (oldX + radius > b.min.x + eps && oldX - radius < b.max.x - eps) continue;   // already inside
				float cx = p.x + center.x;   // the whole way moved, so a fast move can't pass through
				if (Math.Max(oldX, cx) + radius > b.min.x && Math.Min(oldX, cx) - radius < b.max.x)
				{
					p.x = oldX <= b.min.x ? b.min.x - radius - center.x : b.max.x + radius - center.x;
					flags |= CollisionFlags.Sides;
				}
			}

			float below = Bottom(p);
			if (below < 0)
			{
				p.y -= below;
				below = 0;
				flags |= CollisionFlags.Below;
			}
			mGrounded = motion.y <= 0 && below <= eps;
			transform.position = p;
			return flags;
		}

		internal override void CopyEngineState(Component source)
		{
			base.CopyEngineState(source);
			CharacterController c = (CharacterController)source;
			center = c.center;
			radius = c.radius;
			height = c.height;
			mGrounded = c.mGrounded;
		}
	}

	// Moved by the fixed step: forces, gravity, velocity and angular velocity (radians per second).
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		internal Vector3 angularVelocity;   // radians per second
		public bool useGravity = true;
		public bool isKinematic;
		public float mass = 1f;
		Vector3 mForce;     // applied at the next fixed step
		Vector3 mTorque;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		// A force over one fixed step: velocity += force / mass * fixedDeltaTime.
		public void AddForce(Vector3 force) { mForce += force; }

		public void AddTorque(Vector3 torque) { mTorque += torque; }

		internal void Integrate(float dt)
		{
			Vector3 force = mForce, torque = mTorque;
			mForce = Vector3.zero;
			mTorque = Vector3.zero;
			if (isKinematic) return;
			float m = mass > 0 ? mass : 1f;
			velocity += force / m * dt;
			if (useGravity) velocity += Physics.gravity * dt;
			angularVelocity += torque / m * dt;
			if (angularVelocity.magnitude > 7f) angularVelocity = angularVelocity.normalized * 7f;  // Unity's default limit
			// Nothing but the ground plane at y = 0 stops the body: it passes through every other
			// collider, whereas Unity stops a body against any solid collider.
			transform.position = transform.position + velocity * dt;
			float w = angularVelocity.magnitude;
			if (w > 0) transform.rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;

			// a solid (not trigger) collider of the body rests on the ground at y = 0 and rolls on (no bounce: Unity's default material)
			foreach (Component c in gameObject.components)
			{
				Collider solid = c as Collider;
				if (solid == null || solid.isTrigger || !solid.inWorld) continue;
				Shape s = solid.WorldShape();
				float below = s.box ? s.min.y : s.a.y - s.radius;
				if (below >= 0) continue;
				transform.position = transform.position - new Vector3(0, below, 0);
				if (velocity.y < 0) velocity.y = 0;
			}
		}

		internal override void CopyEngineState(Component source)
		{
			Rigidbody r = (Rigidbody)source;
			velocity = r.velocity;
			angularVelocity = r.angularVelocity;
			useGravity = r.useGravity;
			isKinematic = r.isKinematic;
			mass = r.mass;
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		static readonly HashSet<long> sIgnored = new HashSet<long>();
		static HashSet<long> sContacts = new HashSet<long>();

		static long Key(Component a, Component b)
		{
			int x = Math.Min(a.order, b.order), y = Math.Max(a.order, b.order);
			return ((long)x << 32) | (uint)y;
		}

		internal static bool Ignored(Collider a, Collider b) { return sIgnored.Contains(Key(a, b)); }

		public static void IgnoreCollision(Collider collider1, Collider collider2) { IgnoreCollision(collider1, collider2, true); }

		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore)
		{
			if (!Object.Alive(collider1) || !Object.Alive(collider2)) return;
			if (ignore) sIgnored.Add(Key(collider1, collider2));
			else sIgnored.Remove(Key(collider1, collider2));
		}

		// Enabled colliders of active scene objects, in creation order.
		internal static List<Collider> Colliders()
		{
			var list = new List<Collider>();
			foreach (Component c in Engine.components)
			{
				Collider col = c as Collider;
				if (col != null && col.inWorld) list.Add(col);
			}
			return list;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			Shape sphere = Shape.Capsule(position, position.y, radius);
			var hits = new List<Collider>();
			foreach (Collider c in Colliders())
			{
				if (Shape.Overlap(sphere, c.WorldShape())) hits.Add(c);
			}
			return hits.ToArray();
		}

		// After FixedUpdate: move the rigidbodies, then send OnTriggerEnter for pairs that began to overlap.
		internal static void Step(float dt)
		{
			var bodies = new List<Rigidbody>();
			foreach (Component c in Engine.components)
			{
				Rigidbody rb = c as Rigidbody;
				if (rb != null && !rb.destroyed && !rb.gameObject.pendingDestroy && rb.gameObject.live) bodies.Add(rb);
			}
			foreach (Rigidbody rb in bodies) rb.Integrate(dt);

			List<Collider> all = Colliders();
			var shapes = new Dictionary<Collider, Shape>();
			foreach (Collider c in all) shapes[c] = c.WorldShape();
			var now = new HashSet<long>();
			var entered = new List<KeyValuePair<Collider, Collider>>();
			foreach (Rigidbody rb in bodies)
			{
				foreach (Collider mine in all)
				{
					if (mine.attachedRigidbody != rb) continue;
					Transform root = mine.transform.root;
					foreach (Collider other in all)
					{
						if (other == mine || other.transform.root == root) continue;
						// Pairs of two solid colliders are skipped, so this stub never sends
						// OnCollisionEnter, which Unity sends when such colliders touch.
						if (!mine.isTrigger && !other.isTrigger) continue;
						if (Ignored(mine, other)) continue;
						if (!Shape.Overlap(shapes[mine], shapes[other])) continue;
						long key = Key(mine, other);
						if (!now.Add(key)) continue;
						if (!sContacts.Contains(key)) entered.Add(new KeyValuePair<Collider, Collider>(mine, other));
					}
				}
			}
			sContacts = now;
			// Only OnTriggerEnter is sent. Unity also sends OnTriggerStay on each step a pair
			// keeps overlapping and OnTriggerExit when the pair separates.
			foreach (var pair in entered)
			{
				SendTrigger(pair.Key, pair.Value);
				SendTrigger(pair.Value, pair.Key);
			}
		}

		// OnTriggerEnter(other) to the collider's object and, if elsewhere, to its rigidbody's object.
		static void SendTrigger(Collider to, Collider other)
		{
			if (to.destroyed || other.destroyed) return;
			GameObject go = to.gameObject;
			Engine.SendToScripts(go, "OnTriggerEnter", other);
			Rigidbody rb = to.attachedRigidbody;
			if (rb != null && rb.gameObject != go && !rb.destroyed) Engine.SendToScripts(rb.gameObject, "OnTriggerEnter", other);
		}

		internal static void ForgetContacts() { sContacts = new HashSet<long>(); }

		internal static void ResetWorld()
		{
			sIgnored.Clear();
			sContacts = new HashSet<long>();
			gravity = new Vector3(0, -9.81f, 0);
		}
	}
}
