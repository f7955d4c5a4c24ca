// Stand-in for the Unity engine's physics and navigation (UnityEngine): colliders are boxes around
// their objects that Physics.Raycast tests, Rigidbody moves its object by velocity and gravity,
// CharacterController reports its move, NavMeshAgent walks straight to its destination. Not Unity's code.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		// An axis-aligned box of this size, centred on the object. As in Unity, a ray that starts
		// inside it does not hit it.
		internal Vector3 size = new Vector3(1, 1, 1);

		internal bool Hit(Vector3 origin, Vector3 dir, out float distance, out Vector3 normal)
		{
			Vector3 c = transform.position, h = Vector3.Scale(size, transform.lossyScale) / 2;
			float tmin = 0, tmax = float.MaxValue;
			normal = Vector3.zero;
			distance = 0;
			float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z }, lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				float sign = -1;
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; sign = 1; }
				if (t1 > tmin)
				{
					tmin = t1;
					normal = new Vector3(i == 0 ? sign : 0, i == 1 ? sign : 0, i == 2 ? sign : 0);
				}
				tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			distance = tmin;
			return normal.magnitude > 0;
		}
	}

	public class CharacterController : Collider
	{
		internal Vector3 lastPosition;
		public Vector3 velocity { get; internal set; }
		internal override void Tick(float dt)
		{
			velocity = (transform.position - lastPosition) / dt;
			lastPosition = transform.position;
		}
	}

	public struct RaycastHit
	{
		internal Collider c;
		public float distance { get; internal set; }
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public Collider collider { get { return c; } }
		public Transform transform { get { return c == null ? null : c.transform; } }
		public Rigidbody rigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentT)
					if (t.rigidbody != null) return t.rigidbody;
				return null;
			}
		}
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			return Raycast(origin, direction, out hitInfo, distance, -5);
		}

		// The default mask leaves out the Ignore Raycast layer (2).
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			bool found = false;
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Component c in go.components)
				{
					float d;
					Vector3 n;
					if (c is Collider && ((Collider)c).Hit(origin, dir, out d, out n) && d <= distance && (!found || d < hitInfo.distance))
					{
						found = true;
						hitInfo = new RaycastHit { c = (Collider)c, distance = d, point = origin + dir * d, normal = n };
					}
				}
			}
			return found;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		internal bool sleeping;
		public Vector3 velocity;
		/// <summary>
		/// Ignored in this stub; Unity sets the body's spin.
		/// </summary>
		public Vector3 angularVelocity { set { } }
		public void WakeUp() { sleeping = false; }
		public void Sleep() { sleeping = true; }
		internal override void Tick(float dt)
		{
			// Motion here ignores colliders, so the body passes through other objects, while
			// Unity's physics stops it at contact.
			if (isKinematic || sleeping) return;
			if (useGravity) velocity = velocity + new Vector3(0, -9.81f, 0) * dt;
			transform.position = transform.position + velocity * dt;
		}
	}

	public class NavMeshAgent : Behaviour
	{
		internal Vector3 target;
		internal bool hasPath, stopped;
		public float speed = 3.5f;
		public Vector3 destination { set { target = value; hasPath = true; stopped = false; } }
		public float remainingDistance { get { return hasPath ? Vector3.Distance(transform.position, target) : 0; } }
		public Vector3 velocity { get; internal set; }
		public void Resume() { stopped = false; }
		public void Stop() { stopped = true; }
		/// <summary>
		/// The stopUpdates argument is ignored; both forms only stop the walk.
		/// </summary>
		public void Stop(bool stopUpdates) { stopped = true; }

		internal override void Tick(float dt)
		{
			velocity = Vector3.zero;
			if (!hasPath || stopped) return;
			Vector3 d = target - transform.position;
			float step = speed * dt;
			if (d.magnitude <= step) { transform.position = target; return; }
			velocity = d.normalized * speed;
			transform.position = transform.position + velocity * dt;
			// The agent faces its heading at once, whereas Unity turns it at its angular speed.
			transform.rotation = Quaternion.LookRotation(new Vector3(d.x, 0, d.z));
		}
	}
}
