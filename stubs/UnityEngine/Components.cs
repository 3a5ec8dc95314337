// Stand-in for the Unity engine's built-in components (Camera, AudioSource, Animator, SpriteRenderer,
// colliders, Rigidbody, ParticleEmitter) and yield instructions: only the members the game's scripts
// call, written for this project. No renderer, no sound output. Not Unity's code.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>An orthographic camera looking down +z; the screen is Host.ScreenWidth x Host.ScreenHeight pixels.</summary>
	public class Camera : Behaviour
	{
		const float orthographicSize = 10f;

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Host.objects)
					if (g.activeInHierarchy && g.CompareTag("MainCamera") && g.GetComponent<Camera>() != null) return g.GetComponent<Camera>();
				return null;
			}
		}

		float PixelsPerUnit { get { return Host.ScreenHeight / (2f * orthographicSize); } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * PixelsPerUnit + Host.ScreenWidth / 2f, (p.y - c.y) * PixelsPerUnit + Host.ScreenHeight / 2f, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - Host.ScreenWidth / 2f) / PixelsPerUnit + c.x, (p.y - Host.ScreenHeight / 2f) / PixelsPerUnit + c.y, p.z + c.z);
		}
	}

	/// <summary>No sound output. Every clip here is one second long unless it loops.</summary>
	public class AudioSource : Behaviour
	{
		public bool loop;
		bool playing;
		double end;

		public bool isPlaying { get { return playing && (loop || Host.time < end); } }
		public void Play() { playing = true; end = Host.time + 1; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	/// <summary>No gravity, mass 1: AddForce gives a velocity (force x 0.02 s) that moves the object each frame.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal bool stopped;
		internal double wake;
		internal int frame;
	}
}
