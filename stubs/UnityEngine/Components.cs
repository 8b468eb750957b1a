// Stand-in for the Unity engine, written from the scripts' calls; not Unity's code.
// Physics, camera, sound, particles and meshes: each computes or records what the scripts ask of it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		/// <summary>A force on a body of mass 1, over one physics step.</summary>
		public void AddForce (Vector3 force, ForceMode mode)
		{
			velocity += force * Time.fixedDeltaTime;
		}
	}

	/// <summary>An axis-aligned box: the object's position, sized by its localScale.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D { }

	/// <summary>What the host hands to OnCollisionEnter.</summary>
	public class Collision
	{
		public Rigidbody rigidbody { get; private set; }

		public Collision (Rigidbody rigidbody) { this.rigidbody = rigidbody; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0f, -9.81f, 0f);

		/// <summary>True when the ray meets the box of an enabled collider of an active object within maxDistance; a ray starting inside a box does not meet it.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, float maxDistance)
		{
			foreach (GameObject go in Host.objects) {
				Collider c = go.GetComponent<Collider> ();
				if (c == null || !c.enabled || !go.activeInHierarchy) continue;
				Vector3 centre = go.transform.position, half = go.transform.localScale * 0.5f;
				float near = 0f, far = maxDistance;
				bool inside = true, hit = true;
				for (int axis = 0; axis < 3 && hit; axis++) {
					float o = Axis (origin, axis), d = Axis (direction, axis);
					float lo = Axis (centre, axis) - Math.Abs (Axis (half, axis)), hi = Axis (centre, axis) + Math.Abs (Axis (half, axis));
					if (o < lo || o > hi) inside = false;
					if (Math.Abs (d) < 1e-9f) {
						hit = o >= lo && o <= hi;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
					hit = near <= far;
				}
				if (hit && !inside) return true;
			}
			return false;
		}

		static float Axis (Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }

		/// <summary>One physics step: gravity where useGravity, then each body moves by its velocity.</summary>
		internal static void Simulate (float dt)
		{
			foreach (GameObject go in Host.objects.ToArray ()) {
				Rigidbody body = go.GetComponent<Rigidbody> ();
				if (body == null || !go.activeInHierarchy) continue;
				if (body.useGravity) body.velocity += gravity * dt;
				body.position += body.velocity * dt;
			}
		}
	}

	/// <summary>A plain orthographic camera: orthographicSize is half the screen's height in world units, centred on the camera.</summary>
	public class Camera : Behaviour
	{
		public Rect rect = new Rect (0f, 0f, 1f, 1f);
		public float orthographicSize = 5f;

		public static Camera main {
			get {
				Camera any = null;
				foreach (GameObject go in Host.objects) {
					Camera c = go.GetComponent<Camera> ();
					if (c == null || !c.isActiveAndEnabled) continue;
					if (go.CompareTag ("MainCamera")) return c;
					if (any == null) any = c;
				}
				return any;
			}
		}

		float UnitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 ((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
		}
	}

	/// <summary>No sound device: records what it played.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public readonly List<string> played = new List<string> ();
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; played.Add ("Play " + (clip ? clip.name : "")); }
		public void Pause () { isPlaying = false; played.Add ("Pause"); }
		public void Stop () { isPlaying = false; played.Add ("Stop"); }
		public void PlayOneShot (AudioClip oneShot) { played.Add ("PlayOneShot " + (oneShot ? oneShot.name : "")); }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class SkinnedMeshRenderer : Component
	{
		readonly Dictionary<int, float> weights = new Dictionary<int, float> ();

		public void SetBlendShapeWeight (int index, float value) { weights[index] = value; }

		public float GetBlendShapeWeight (int index)
		{
			float value;
			return weights.TryGetValue (index, out value) ? value : 0f;
		}
	}
}
