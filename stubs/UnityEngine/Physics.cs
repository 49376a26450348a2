// Stand-in for the Unity engine (not the engine itself): plain physics. Every collider is a sphere
// whose radius the scene sets; overlaps send the trigger and collision messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;
		public Vector3 center = Vector3.zero;
		internal Vector3 WorldCenter => transform.position + center;
		internal bool Live => enabled && !IsDead && gameObject.ActiveInScene;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity = Vector3.zero;
		public float mass = 1;
		/// <summary>A force over one fixed step: the velocity grows by force / mass times the step.</summary>
		public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z) * (Time.fixedDeltaTime / mass);
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject;
	}

	/// <summary>Moves its object; running into a solid collider stops the move and reports the hit.</summary>
	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			Vector3 from = transform.position;
			transform.position = from + motion;
			foreach (Collider c in Physics.All())
			{
				if (c == this || c.isTrigger || c.gameObject == gameObject) continue;
				if (Vector3.Distance(WorldCenter, c.WorldCenter) < radius + c.radius
					&& Vector3.Distance(from + center, c.WorldCenter) > Vector3.Distance(WorldCenter, c.WorldCenter))
				{
					// The whole move is undone on a hit, unlike Unity's controller, which slides
					// along what it meets and keeps what it can of the move.
					transform.position = from;
					Engine.Send(gameObject, "OnControllerColliderHit", new ControllerColliderHit { gameObject = c.gameObject });
					return;
				}
			}
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static List<Collider> All() => Engine.Objects.Where(g => g.ActiveInScene).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.Live).ToList();

		internal static void Reset() => touching.Clear();

		/// <summary>Moves the rigidbodies, then sends Enter/Stay/Exit for the pairs that overlap.</summary>
		internal static void Step(float dt)
		{
			foreach (GameObject g in Engine.Objects.Where(g => g.ActiveInScene).ToList())
			{
				Rigidbody rb = g.GetComponent<Rigidbody>();
				// Velocity alone moves the body: no gravity or drag is applied, unlike Unity,
				// whose rigidbodies fall under gravity by default.
				if (rb != null) g.transform.position += rb.velocity * dt;
			}
			List<Collider> all = All();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.transform.root == b.transform.root) continue;
					if (Vector3.Distance(a.WorldCenter, b.WorldCenter) < a.radius + b.radius) now.Add((a, b));
				}
			foreach ((Collider a, Collider b) in now)
			{
				bool trigger = a.isTrigger || b.isTrigger;
				if (trigger) { Both(a, b, touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter"); }
				else if (!touching.Contains((a, b)))
				{
					Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
					Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
				}
			}
			foreach ((Collider a, Collider b) in touching.Where(p => !now.Contains(p)).ToList())
				if ((a.isTrigger || b.isTrigger) && !a.IsDead && !b.IsDead) Both(a, b, "OnTriggerExit");
			touching = now;
		}

		static void Both(Collider a, Collider b, string message)
		{
			Engine.Send(a.gameObject, message, b);
			Engine.Send(b.gameObject, message, a);
		}

		/// <summary>The nearest enabled collider whose sphere the ray passes through within the distance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = float.MaxValue;
			foreach (Collider c in All())
			{
				// Triggers are skipped, unlike Unity, whose raycasts hit triggers by default.
				if (c.isTrigger) continue;
				Vector3 oc = c.WorldCenter - origin;
				if (oc.magnitude < c.radius) continue;
				float along = Vector3.Dot(oc, d);
				float miss2 = oc.sqrMagnitude - along * along;
				if (along < 0 || miss2 > c.radius * c.radius) continue;
				float t = along - (float)System.Math.Sqrt(c.radius * c.radius - miss2);
				if (t <= distance && t < best) { best = t; hit = new RaycastHit { collider = c }; }
			}
			return hit.collider != null;
		}
	}

	/// <summary>Walks its object straight towards the destination at its speed, stopping short by stoppingDistance.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public float stoppingDistance;
		public Vector3 velocity = Vector3.zero;
		Vector3 destination;
		bool hasPath;

		public float remainingDistance => hasPath ? Vector3.Distance(Flat(transform.position), Flat(destination)) : 0f;
		static Vector3 Flat(Vector3 v) => new Vector3(v.x, 0, v.z);

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			hasPath = true;
			return true;
		}

		internal void Step(float dt)
		{
			velocity = Vector3.zero;
			if (!enabled || !hasPath) return;
			Vector3 to = Flat(destination) - Flat(transform.position);
			float left = to.magnitude - stoppingDistance;
			if (left <= 0) return;
			float step = System.Math.Min(speed * dt, left);
			velocity = to.normalized * speed;
			transform.position += to.normalized * step;
			transform.rotation = Quaternion.LookRotation(to);
		}
	}
}
