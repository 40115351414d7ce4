// Stand-in for the Unity engine's 2D physics (UnityEngine), not Unity's code: boxes that touch,
// triggers, gravity and resting on solid ground, in their plainest form.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 up => new Vector2 (0, 1);

		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2 (a.x + b.x, a.y + b.y);

		public static Vector2 operator * (Vector2 v, float f) => new Vector2 (v.x * f, v.y * f);

		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 ();

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator * (Vector3 v, float f) => new Vector3 (v.x * f, v.y * f, v.z * f);
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int (LayerMask mask) => mask.value;

		public static implicit operator LayerMask (int value) => new LayerMask { value = value };
	}

	/// <summary>
	/// A box of the given size centred on its object.
	/// </summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2 (1, 1);
		public bool isTrigger;

		internal float top => transform.position.y + size.y / 2;

		internal bool Overlaps (Collider2D other) =>
			Math.Abs (transform.position.x - other.transform.position.x) * 2 < size.x + other.size.x
			&& Math.Abs (transform.position.y - other.transform.position.y) * 2 < size.y + other.size.y;
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
		public Vector2 velocity;
		Vector2 force;

		public void AddForce (Vector2 f) => force = force + f;

		/// <summary>
		/// Force and gravity change the velocity, the velocity moves the body, and a body that sinks
		/// into a solid box comes to rest on its top.
		/// </summary>
		internal void Move (List<Collider2D> colliders, float dt)
		{
			Vector2 pushed = force;
			force = new Vector2 ();
			if (isKinematic)
				return;
			velocity = velocity + (pushed + Physics2D.gravity) * dt;
			transform.position = transform.position + new Vector3 (velocity.x * dt, velocity.y * dt);
			Collider2D box = GetComponent<Collider2D> ();
			foreach (Collider2D solid in colliders)
				if (box && box.enabled && solid != box && !solid.isTrigger && velocity.y <= 0 && box.Overlaps (solid)) {
					transform.position = new Vector3 (transform.position.x, solid.top + box.size.y / 2, transform.position.z);
					velocity.y = 0;
				}
		}
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2 (0, -9.81f);

		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();

		static List<Collider2D> Colliders () =>
			GameObject.all.SelectMany (g => g.GetComponents<Collider2D> ()).Where (c => c.enabled).ToList ();

		public static Collider2D OverlapCircle (Vector2 point, float radius, int layerMask) =>
			Colliders ().FirstOrDefault (c => (layerMask & 1 << c.gameObject.layer) != 0
				&& Square (Math.Max (Math.Abs (point.x - c.transform.position.x) - c.size.x / 2, 0))
				+ Square (Math.Max (Math.Abs (point.y - c.transform.position.y) - c.size.y / 2, 0)) <= radius * radius);

		static float Square (float f) => f * f;

		/// <summary>
		/// Moves the bodies, then tells both objects of each trigger pair (one of them with a
		/// Rigidbody2D) when they start or stop overlapping. A disabled or destroyed collider drops
		/// out without a message.
		/// </summary>
		internal static void Simulate ()
		{
			foreach (Rigidbody2D body in GameObject.all.SelectMany (g => g.GetComponents<Rigidbody2D> ()).ToList ())
				body.Move (Colliders (), Time.deltaTime);
			List<Collider2D> live = Colliders ();
			var now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if ((live [i].isTrigger || live [j].isTrigger)
						&& (live [i].GetComponent<Rigidbody2D> () || live [j].GetComponent<Rigidbody2D> ())
						&& live [i].Overlaps (live [j]))
						now.Add ((live [i], live [j]));
			var before = touching;
			touching = now;
			foreach (var pair in now.Where (p => !before.Contains (p)))
				Tell (pair, "OnTriggerEnter2D");
			foreach (var pair in before.Where (p => !now.Contains (p)))
				if (pair.Item1 && pair.Item1.enabled && pair.Item2 && pair.Item2.enabled)
					Tell (pair, "OnTriggerExit2D");
		}

		static void Tell ((Collider2D a, Collider2D b) pair, string message)
		{
			pair.a.gameObject.SendMessage (message, pair.b);
			pair.b.gameObject.SendMessage (message, pair.a);
		}
	}
}
