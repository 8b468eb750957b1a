// Stand-in for the Unity engine, written from the scripts' calls; not Unity's code.
// Vectors, quaternions and rects: only the math the scripts and the host use.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3 (float x, float y) { this.x = x; this.y = y; this.z = 0f; }

		public static Vector3 zero { get { return new Vector3 (0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3 (1f, 1f, 1f); } }
		public static Vector3 up { get { return new Vector3 (0f, 1f, 0f); } }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static float Magnitude (Vector3 v) { return v.magnitude; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode () { return x.GetHashCode () ^ (y.GetHashCode () << 2) ^ (z.GetHashCode () >> 2); }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }

		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0f); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static bool operator == (Vector2 a, Vector2 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector2 a, Vector2 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector2 && this == (Vector2)o; }
		public override int GetHashCode () { return x.GetHashCode () ^ (y.GetHashCode () << 2); }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
		}
	}

	/// <summary>
	/// Kept as Euler angles in degrees; enough for the scripts, which only set and read z turns.
	/// </summary>
	public struct Quaternion
	{
		/// <summary>
		/// Unlike Unity's quaternion, which stores four components and can read back a different
		/// but equivalent angle triple, this keeps the wrapped angles as given and has no
		/// multiplication or vector rotation.
		/// </summary>
		Vector3 euler;

		/// <summary>
		/// Here a default struct is the identity, whereas in Unity a default Quaternion has w = 0
		/// and is not a valid rotation.
		/// </summary>
		public static Quaternion identity { get { return new Quaternion (); } }
		public static Quaternion Euler (float x, float y, float z) { return Euler (new Vector3 (x, y, z)); }
		public static Quaternion Euler (Vector3 e)
		{
			Quaternion q = new Quaternion ();
			q.euler = new Vector3 (Wrap (e.x), Wrap (e.y), Wrap (e.z));
			return q;
		}

		public Vector3 eulerAngles { get { return euler; } set { this = Euler (value); } }

		static float Wrap (float a)
		{
			a %= 360f;
			return a < 0f ? a + 360f : a;
		}

		public override string ToString () { return euler.ToString (); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public static bool operator == (Rect a, Rect b)
		{
			return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		}
		public static bool operator != (Rect a, Rect b) { return !(a == b); }
		public override bool Equals (object o) { return o is Rect && this == (Rect)o; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ width.GetHashCode () ^ height.GetHashCode (); }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
		}
	}
}
