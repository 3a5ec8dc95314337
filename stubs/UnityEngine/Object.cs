// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members the game's scripts call, written for this project.
// The frame loop that drives them is in Host.cs. Not Unity's code.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		internal int id = ++nextId;
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool Dead { get { return destroyed; } }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.Dead; }

		public static implicit operator bool(Object o) { return Alive(o); }

		/// <summary>A destroyed object compares equal to null.</summary>
		public static bool operator ==(Object a, Object b)
		{
			if (!Alive(a) || !Alive(b)) return Alive(a) == Alive(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Equals compares references only, so a destroyed object does not Equals null here, unlike
		/// Unity, whose Equals treats a destroyed object as equal to null just as the == operator
		/// does.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return id; }

		internal Object CloneRaw()
		{
			Object o = (Object)MemberwiseClone();
			o.id = ++nextId;
			o.destroyed = false;
			return o;
		}

		public static Object Instantiate(Object original) { return Host.Clone(original, null, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Clone(original, position, rotation); }

		/// <summary>Takes effect at the end of the frame; with a delay, after that much scaled time.</summary>
		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t) { if (obj) Host.ScheduleDestroy(obj, t); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal bool prefab;
		internal readonly List<Component> components = new List<Component>();
		readonly Transform t;

		public GameObject(string name)
		{
			this.name = name;
			t = new Transform();
			t.go = this;
			components.Add(t);
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return t; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (ReferenceEquals(t.parentRaw, null) || t.parentRaw.go.activeInHierarchy); } }

		/// <summary>
		/// A tag that is not defined simply gives false in this stub, unlike Unity, which reports
		/// an error for a tag missing from its tag list.
		/// </summary>
		public bool CompareTag(string tag) { return this.tag == tag; }

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T && !c.destroyed) return c as T;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.go = this;
			components.Add(c);
			if (!prefab && !Host.loading && activeInHierarchy) Host.Activate(c);
			return c;
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (!prefab && !Host.loading && was != activeInHierarchy) Host.Propagate(this, value);
		}

		/// <summary>Calls the named method on every script of this object, with the argument when a
		/// method takes one of its type, or else with none; private methods included.</summary>
		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Host.Send((MonoBehaviour)c, methodName, value);
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		internal override bool Dead { get { return destroyed || go.destroyed; } }

		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				MonoBehaviour m = this as MonoBehaviour;
				if (m != null && !go.prefab && !Host.loading && go.activeInHierarchy) Host.Send(m, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Calls the named method after t seconds of scaled time.</summary>
		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Timer { owner = this, method = methodName, due = Host.time + time }); }

		/// <summary>Cancels the pending calls of that name on this behaviour.</summary>
		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(t => t.owner == (object)this && t.method == methodName); }

		/// <summary>Runs the named method at once up to its first yield.</summary>
		public Coroutine StartCoroutine(string methodName)
		{
			IEnumerator e = Host.Call(this, methodName, null) as IEnumerator;
			if (e == null) return null;
			Coroutine c = new Coroutine { owner = this, name = methodName, routine = e };
			Host.coroutines.Add(c);
			Host.Resume(c);
			return c;
		}

		/// <summary>Stops every run started by that name on this behaviour.</summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Host.coroutines) if (c.owner == (object)this && c.name == methodName) c.stopped = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in Host.coroutines) if (c.owner == (object)this) c.stopped = true;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		internal Transform parentRaw;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// World position here ignores every parent's localScale, unlike Unity, where a
			// parent's scale stretches a child's offset; for example, a child at local (1,0,0)
			// under a parent scaled 2 sits 1 unit from the parent here but 2 units in Unity.
			get { return ReferenceEquals(parentRaw, null) ? localPosition : parentRaw.position + parentRaw.rotation * localPosition; }
			set { localPosition = ReferenceEquals(parentRaw, null) ? value : Quaternion.Inverse(parentRaw.rotation) * (value - parentRaw.position); }
		}

		public Quaternion rotation
		{
			get { return ReferenceEquals(parentRaw, null) ? localRotation : parentRaw.rotation * localRotation; }
			set { localRotation = ReferenceEquals(parentRaw, null) ? value : Quaternion.Inverse(parentRaw.rotation) * value; }
		}

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return parentRaw; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentRaw(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentRaw(Transform p)
		{
			if (!ReferenceEquals(parentRaw, null)) parentRaw.children.Remove(this);
			parentRaw = p;
			if (!ReferenceEquals(p, null)) p.children.Add(this);
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
