// Stand-in for the Unity engine's object model (UnityEngine): Object, GameObject, Component,
// Behaviour, MonoBehaviour and Transform, kept in the scene list of the frame loop (Engine.cs).
// Not Unity's code: only what the game's scripts call, plus what the player needs to build scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal string name;
		internal float destroyAt = -1;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Component c = original as Component;
			GameObject go = c != null ? c.gameObject : original as GameObject;
			if (go == null) return (Object)original.MemberwiseClone();
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = go.Clone(map);
			foreach (Object o in map.Values)
				if (o is Component)
					foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					{
						Object v = f.GetValue(o) as Object;
						if (v != null && map.ContainsKey(v)) f.SetValue(o, map[v]);
					}
			clone.name = go.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Add(clone);
			foreach (Object o in map.Values)
				if (o is MonoBehaviour) Engine.Call((MonoBehaviour)o, "Awake");
			return c != null ? map[c] : clone;
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj != null) { obj.destroyAt = Time.time + t; Engine.destroying.Add(obj); }
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		internal GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
		}

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parentT == null || transform.parentT.go.activeInHierarchy) && !Engine.destroyed.Contains(this); }
		}

		// Unity 4: the obsolete flag reads the object's state in the hierarchy and sets its own.
		public bool active
		{
			get { return activeInHierarchy; }
			set { activeSelf = value; }
		}

		/// <summary>
		/// Only flips the flag: no OnEnable or OnDisable is called on the object's scripts, as
		/// Unity would.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public void SetActiveRecursively(bool value)
		{
			activeSelf = value;
			foreach (Transform child in transform.children) child.go.SetActiveRecursively(value);
		}

		internal T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.go = this;
			c.name = name;
			components.Add(c);
			if (c is MonoBehaviour && !Engine.building) Engine.Call((MonoBehaviour)c, "Awake");
			return c;
		}

		internal T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) if (c is T) return (T)c;
			return null;
		}

		public Animation animation { get { return GetComponent<Animation>(); } }

		/// <summary>
		/// A component without the named method is skipped silently, while Unity by default logs an
		/// error when no component receives the message.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour)) continue;
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null) continue;
				ParameterInfo[] ps = m.GetParameters();
				object[] args = null;
				if (ps.Length == 1)
				{
					Type pt = ps[0].ParameterType;
					args = new object[] { value == null ? (pt.IsValueType ? Activator.CreateInstance(pt) : null) : Convert.ChangeType(value, pt, System.Globalization.CultureInfo.InvariantCulture) };
				}
				object r = null;
				try { r = m.Invoke(c, args); }
				catch (TargetInvocationException e) { Engine.Error(e.InnerException); }
				if (r is IEnumerator) ((MonoBehaviour)c).StartCoroutine((IEnumerator)r);
			}
		}

		/// <summary>
		/// Compares whole names only, so a path such as "a/b", which Unity resolves through the
		/// hierarchy, finds nothing here.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		internal GameObject Clone(Dictionary<Object, Object> map)
		{
			GameObject clone = new GameObject(name);
			clone.activeSelf = activeSelf; clone.tag = tag; clone.layer = layer;
			map[this] = clone;
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localRotation = transform.localRotation;
			clone.transform.localScale = transform.localScale;
			map[transform] = clone.transform;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				Component cc = (Component)c.MemberwiseCopy();
				cc.go = clone;
				if (cc is MonoBehaviour) ((MonoBehaviour)cc).started = false;
				clone.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children)
			{
				GameObject cg = child.go.Clone(map);
				cg.transform.SetParentLocal(clone.transform);
			}
			return clone;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal object MemberwiseCopy() { return MemberwiseClone(); }
		public Transform transform { get { return go.transform; } }
		public GameObject gameObject { get { return go; } }
		public Rigidbody rigidbody { get { return go.GetComponent<Rigidbody>(); } }
		public string tag { get { return go.tag; } }

		public Component GetComponent(string type)
		{
			foreach (Component c in go.components) if (c.GetType().Name == type) return c;
			return null;
		}

		// Called once a frame by the frame loop for engine components (animation, audio, physics).
		internal virtual void Tick(float dt) { }
		internal virtual string State() { return null; }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field, so changing it calls no OnEnable or OnDisable as Unity's property does;
		/// the frame loop just skips a disabled script.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component
	{
		internal Vector3 localPos;
		internal Quaternion localRot = Quaternion.identity;
		internal Vector3 scale = new Vector3(1, 1, 1);
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		internal Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }

		internal Vector3 lossyScale
		{
			get { return parentT == null ? scale : Vector3.Scale(parentT.lossyScale, scale); }
		}

		internal Vector3 TransformPoint(Vector3 p)
		{
			return position + rotation * Vector3.Scale(lossyScale, p);
		}

		public Vector3 position
		{
			get { return parentT == null ? localPos : parentT.TransformPoint(localPos); }
			set { localPos = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? localRot : parentT.rotation * localRot; }
			set { localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		// Setting the parent keeps the world pose, as Unity does.
		public Transform parent
		{
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentLocal(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentLocal(Transform value)
		{
			if (parentT != null) parentT.children.Remove(this);
			parentT = value;
			if (value != null) value.children.Add(this);
		}

		public Transform GetChild(int index) { return children[index]; }

		public void LookAt(Transform target) { LookAt(target, Vector3.up); }

		public void LookAt(Transform target, Vector3 worldUp)
		{
			Vector3 d = target.position - position;
			if (d.magnitude > 1e-5f) rotation = Quaternion.LookRotation(d, worldUp);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			Vector3 l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.Self ? rotation * translation : translation);
		}
	}
}
