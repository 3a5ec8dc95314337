// The engine stand-in's host: the part of the Unity player that loads the scene and runs frames.
// Its small API (Load, Step, Advance, Tap, Touch, PressKey, Find) is for example/ and tests/; the
// game's scripts never call it. Written for this project; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 1f / 60f;
		public const int ScreenWidth = 960, ScreenHeight = 640;

		internal class Timer { internal MonoBehaviour owner; internal string method; internal double due; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> invokes = new List<Timer>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static Dictionary<long, Collider[]> overlaps = new Dictionary<long, Collider[]>();
		static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
		internal static bool loading, reloadPending, quit;
		internal static double time;
		static int frame;
		static Action build;
		static Vector3? tap;
		static GameObject pressed;

		/// <summary>Exceptions thrown by scripts; like the player, the frame goes on after printing them.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static bool QuitRequested { get { return quit; } }
		public static double ScaledTime { get { return time; } }
		public static IEnumerable<GameObject> SceneObjects { get { return objects.ToArray(); } }

		/// <summary>Builds the scene with the given code, wakes it (Awake and OnEnable on active objects) and runs its first frame.</summary>
		public static void Load(Action builder, int seed)
		{
			build = builder;
			Random.rng = new System.Random(seed);
			Unload();
			time = 0;
			Time.timeScale = 1f;
			quit = false;
			Build();
		}

		static void Build()
		{
			loading = true;
			try { build(); } finally { loading = false; }
			foreach (GameObject g in objects.ToArray()) if (ReferenceEquals(g.transform.parentRaw, null) && g.activeInHierarchy) Propagate(g, true);
			// The first frame runs before the player sees the scene.
			Step();
		}

		static void Unload()
		{
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			destroys.Clear();
			overlaps.Clear();
			pressed = null;
		}

		/// <summary>Marks a built object and its children as a prefab: outside the running scene, no messages.</summary>
		public static GameObject Prefab(GameObject g)
		{
			g.prefab = true;
			objects.Remove(g);
			foreach (Transform c in g.transform.children) Prefab(c.go);
			return g;
		}

		public static GameObject Find(string name)
		{
			return objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy && !g.destroyed);
		}

		/// <summary>A tap where this world point is drawn: one frame with the mouse going down
		/// (OnMouseDown), then one with it coming up on the same object (OnMouseUpAsButton).</summary>
		public static void Touch(Vector3 worldPoint)
		{
			tap = Camera.main.WorldToScreenPoint(worldPoint);
			Step();
			Step();
		}

		/// <summary>Taps where the named active object is; false when there is none.</summary>
		public static bool Tap(string name)
		{
			GameObject g = Find(name);
			if (g == null) return false;
			Touch(g.transform.position);
			return true;
		}

		/// <summary>Runs one frame in which the key goes down.</summary>
		public static void PressKey(KeyCode key)
		{
			Input.keysDown.Add(key);
			Step();
		}

		public static void Advance(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Step();
		}

		public static void Step()
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started) { b.started = true; Send(b, "Start", null); }
			Physics();
			if (tap.HasValue)
			{
				Input.mousePosition = tap.Value;
				Input.mouseDown = true;
				pressed = Raycast(Camera.main.ScreenToWorldPoint(tap.Value));
				if (pressed != null) pressed.SendMessage("OnMouseDown");
			}
			else if (pressed != null)
			{
				if (pressed.activeInHierarchy) pressed.SendMessage("OnMouseUpAsButton");
				pressed = null;
			}
			foreach (MonoBehaviour b in Behaviours()) if (b.started) Send(b, "Update", null);
			foreach (Timer t in invokes.ToArray())
			{
				if (t.owner.Dead) invokes.Remove(t);
				else if (time >= t.due) { invokes.Remove(t); Call(t.owner, t.method, null); }
			}
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.stopped && frame > c.frame && time >= c.wake) Resume(c);
			coroutines.RemoveAll(c => c.stopped || c.owner.Dead);
			time += Time.deltaTime;
			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
				if (d.Value <= time) { destroys.Remove(d); DestroyNow(d.Key); }
			tap = null;
			Input.mouseDown = false;
			Input.keysDown.Clear();
			if (reloadPending)
			{
				reloadPending = false;
				Unload();
				Build();
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject g in objects.ToArray())
				if (!g.destroyed && g.activeInHierarchy)
					foreach (Component c in g.components.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && !c.destroyed) yield return (MonoBehaviour)c;
		}

		static Collider[] Colliders()
		{
			return objects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToArray();
		}

		/// <summary>The object whose collider holds the point, nearest the camera first.</summary>
		static GameObject Raycast(Vector3 p)
		{
			GameObject best = null;
			foreach (Collider c in Colliders())
			{
				Vector3 h = Half(c), o = c.transform.position;
				if (Math.Abs(p.x - o.x) <= h.x && Math.Abs(p.y - o.y) <= h.y && (best == null || o.z < best.transform.position.z)) best = c.go;
			}
			return best;
		}

		static Vector3 Half(Collider c)
		{
			BoxCollider b = c as BoxCollider;
			if (b != null) return b.size / 2f;
			float r = ((SphereCollider)c).radius;
			return new Vector3(r, r, r);
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, ha = Half(a), hb = Half(b);
			if (a is SphereCollider && b is SphereCollider) return d.magnitude <= ha.x + hb.x;
			return Math.Abs(d.x) <= ha.x + hb.x && Math.Abs(d.y) <= ha.y + hb.y && Math.Abs(d.z) <= ha.z + hb.z;
		}

		/// <summary>Moves rigidbodies, then sends OnTriggerEnter to both objects of each pair of enabled
		/// colliders that starts to overlap, where at least one of the two has a Rigidbody, and
		/// OnTriggerExit to both of a pair, still enabled, that stops overlapping.</summary>
		static void Physics()
		{
			foreach (GameObject g in objects.ToArray())
			{
				Rigidbody rb = g.GetComponent<Rigidbody>();
				if (rb != null && g.activeInHierarchy) g.transform.position = g.transform.position + rb.velocity * Time.deltaTime;
			}
			Collider[] all = Colliders();
			Dictionary<long, Collider[]> now = new Dictionary<long, Collider[]>();
			List<Collider[]> entered = new List<Collider[]>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.go == b.go || (a.go.rigidbody == null && b.go.rigidbody == null) || !Overlap(a, b)) continue;
					long key = Math.Min(a.id, b.id) * 100000000L + Math.Max(a.id, b.id);
					now[key] = new[] { a, b };
					if (!overlaps.ContainsKey(key)) entered.Add(now[key]);
				}
			Collider[][] exited = overlaps.Where(o => !now.ContainsKey(o.Key) && all.Contains(o.Value[0]) && all.Contains(o.Value[1])).Select(o => o.Value).ToArray();
			overlaps = now;
			foreach (Collider[] p in entered)
			{
				if (!p[0].Dead && !p[1].Dead) p[0].go.SendMessage("OnTriggerEnter", p[1]);
				if (!p[0].Dead && !p[1].Dead) p[1].go.SendMessage("OnTriggerEnter", p[0]);
			}
			foreach (Collider[] p in exited)
			{
				p[0].go.SendMessage("OnTriggerExit", p[1]);
				p[1].go.SendMessage("OnTriggerExit", p[0]);
			}
		}

		internal static void Resume(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more || c.stopped) { c.stopped = true; return; }
			WaitForSeconds w = c.routine.Current as WaitForSeconds;
			c.wake = time + (w != null ? w.seconds : 0);
			c.frame = frame;
		}

		/// <summary>The method of that name taking no argument, or one argument of the value's type.</summary>
		static MethodInfo Lookup(Type type, string name, object arg)
		{
			string key = type.FullName + "." + name;
			MethodInfo[] found;
			if (!methods.TryGetValue(key, out found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(Behaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name && m.GetParameters().Length <= 1));
				methods[key] = found = list.ToArray();
			}
			MethodInfo withArg = found.FirstOrDefault(m => m.GetParameters().Length == 1 && arg != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(arg));
			return withArg ?? found.FirstOrDefault(m => m.GetParameters().Length == 0);
		}

		internal static object Call(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Lookup(b.GetType(), name, arg);
			if (m == null) { Debug.Log("Trying to call method " + b.GetType().Name + "." + name + " which does not exist"); return null; }
			return Invoke(b, m, arg);
		}

		/// <summary>A Unity message: sent only if the script has the method.</summary>
		internal static void Send(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Lookup(b.GetType(), name, arg);
			if (m != null) Invoke(b, m, arg);
		}

		static object Invoke(MonoBehaviour b, MethodInfo m, object arg)
		{
			try { return m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}

		static void Report(Exception e)
		{
			Errors.Add(e);
			Console.Error.WriteLine(e);
		}

		/// <summary>Awake (once) and OnEnable for a component that has just become active in the scene.</summary>
		internal static void Activate(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null) return;
			if (!m.awoken) { m.awoken = true; Send(m, "Awake", null); }
			if (m.enabled) Send(m, "OnEnable", null);
		}

		internal static void Propagate(GameObject g, bool on)
		{
			if (!g.active) return;
			foreach (Component c in g.components.ToArray())
				if (on) Activate(c);
				else if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) Send((MonoBehaviour)c, "OnDisable", null);
			foreach (Transform t in g.transform.children.ToArray()) Propagate(t.go, on);
		}

		internal static void ScheduleDestroy(Object o, float delay) { destroys.Add(new KeyValuePair<Object, double>(o, time + delay)); }

		static void DestroyNow(Object o)
		{
			if (o.Dead) return;
			GameObject g = o as GameObject;
			if (g == null)
			{
				((Component)o).go.components.Remove((Component)o);
				o.destroyed = true;
				return;
			}
			if (g.activeInHierarchy) Propagate(g, false);
			foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour) Send((MonoBehaviour)c, "OnDestroy", null);
			Remove(g);
			g.transform.SetParentRaw(null);
		}

		static void Remove(GameObject g)
		{
			g.destroyed = true;
			objects.Remove(g);
			foreach (Transform t in g.transform.children) Remove(t.go);
		}

		/// <summary>Copies an object with its children and components; references inside the copied tree
		/// point at the copies. Of a component: copies its object and returns the copy's component.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).go;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Copy(src, map);
			copy.name = src.name + "(Clone)";
			copy.transform.position = position ?? src.transform.position;
			copy.transform.rotation = rotation ?? src.transform.rotation;
			foreach (object c in map.Values)
				if (c is Component && !(c is Transform)) Remap(c, map);
			if (copy.activeInHierarchy && !loading) Propagate(copy, true);
			return (Object)map[original];
		}

		static GameObject Copy(GameObject src, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(src.name);
			g.tag = src.tag;
			g.active = src.active;
			g.prefab = false;
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component n = (Component)c.CloneRaw();
				n.go = g;
				MonoBehaviour m = n as MonoBehaviour;
				if (m != null) m.awoken = m.started = false;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform t in src.transform.children) Copy(t.go, map).transform.SetParentRaw(g.transform);
			return g;
		}

		static void Remap(object component, Dictionary<object, object> map)
		{
			for (Type t = component.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(component);
					object mapped;
					if (v == null) continue;
					if (v is Object && map.TryGetValue(v, out mapped)) f.SetValue(component, mapped);
					else if (v is IDictionary) f.SetValue(component, Activator.CreateInstance(v.GetType(), v));
					else if (v is IList && v.GetType().IsGenericType)
					{
						IList list = (IList)Activator.CreateInstance(v.GetType());
						foreach (object item in (IList)v) list.Add(item != null && map.TryGetValue(item, out mapped) ? mapped : item);
						f.SetValue(component, list);
					}
				}
		}
	}
}
