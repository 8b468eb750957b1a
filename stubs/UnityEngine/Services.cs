// Stand-in for the Unity engine, written from the scripts' calls; not Unity's code.
// Time, input, application, screen, prefs, resources, logging and scene loading.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		/// <summary>Scaled time since the start.</summary>
		public static float time { get; internal set; }
		/// <summary>Real time: advances at timeScale 0 too.</summary>
		public static float realtimeSinceStartup { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get; internal set; }

		internal static void Reset ()
		{
			timeScale = 1f;
			deltaTime = unscaledDeltaTime = time = realtimeSinceStartup = 0f;
			frameCount = 0;
		}
	}

	public enum KeyCode
	{
		None, Escape, K, S
	}

	public enum ForceMode
	{
		Force
	}

	/// <summary>The device, as the host sets it for a frame (Host.PressKey, SetAxis, acceleration, mousePosition).</summary>
	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) { return Host.keysDown.Contains (key); }

		public static float GetAxis (string axisName)
		{
			float value;
			return Host.axes.TryGetValue (axisName, out value) ? value : 0f;
		}

		public static Vector3 acceleration { get { return Host.acceleration; } }
		public static Vector3 mousePosition { get { return Host.mousePosition; } }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1024;
		public static int height { get; internal set; } = 768;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; }
		/// <summary>The player settings' app id and publisher, set by the host.</summary>
		public static string identifier = "";
		public static string companyName = "";

		public static void LoadLevel (string sceneName) { Host.LoadScene (sceneName, Host.scenes.IndexOf (sceneName)); }

		public static void LoadLevel (int index)
		{
			Host.LoadScene (index >= 0 && index < Host.scenes.Count ? Host.scenes[index] : "", index);
		}

		/// <summary>No browser: logs and records the address.</summary>
		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
			Host.openedUrls.Add (url);
		}

		/// <summary>Records the request; the host's run stops.</summary>
		public static void Quit ()
		{
			Debug.Log ("Application.Quit");
			Host.quitRequested = true;
		}

		/// <summary>No renderer: writes a blank white PNG of the screen's size times superSize.</summary>
		public static void CaptureScreenshot (string filename, int superSize)
		{
			int w = Screen.width * Math.Max (1, superSize), h = Screen.height * Math.Max (1, superSize);
			MemoryStream pixels = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (pixels, CompressionLevel.Fastest, true)) {
				byte[] row = new byte[1 + w * 3];
				Array.Fill (row, (byte)255);
				row[0] = 0;
				for (int y = 0; y < h; y++) z.Write (row, 0, row.Length);
			}
			byte[] header = new byte[13];
			WriteInt (header, 0, w);
			WriteInt (header, 4, h);
			header[8] = 8;
			header[9] = 2;
			string path = Path.Combine (Host.screenshotFolder, filename);
			using (FileStream f = File.Create (path)) {
				f.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
				Chunk (f, "IHDR", header);
				Chunk (f, "IDAT", pixels.ToArray ());
				Chunk (f, "IEND", new byte[0]);
			}
			Debug.Log ("Screenshot " + path + " " + w + "x" + h);
		}

		static void WriteInt (byte[] b, int at, int v)
		{
			b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
		}

		static void Chunk (Stream s, string type, byte[] data)
		{
			byte[] b = new byte[12 + data.Length];
			WriteInt (b, 0, data.Length);
			for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
			Array.Copy (data, 0, b, 8, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++) {
				crc ^= b[i];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			WriteInt (b, 8 + data.Length, (int)~crc);
			s.Write (b, 0, b.Length);
		}
	}

	/// <summary>Kept in memory; DeleteAll is for the host.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) { return GetInt (key, 0); }

		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) { ints[key] = value; }
		public static bool HasKey (string key) { return ints.ContainsKey (key); }
		public static void DeleteAll () { ints.Clear (); }
	}

	/// <summary>No art ships: a Sprite is a blank placeholder named after the path's last part.</summary>
	public static class Resources
	{
		public static T Load<T> (string path) where T : Object
		{
			if (typeof (T) != typeof (Sprite)) return null;
			// Any path gives a Sprite, even a path with no asset behind it, where Unity returns
			// null; every other type gives null in this stub.
			return new Sprite { name = path.Substring (path.LastIndexOf ('/') + 1) } as T;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Write (message == null ? "Null" : message.ToString ()); }
		/// <summary>
		/// Unity marks an error by its log type and adds no text. Here the "Error: " prefix is the
		/// only mark, and the tests pick out error lines by it.
		/// </summary>
		public static void LogError (object message) { Write ("Error: " + message); }

		static void Write (string line)
		{
			Host.log.Add (line);
			if (Host.echo) Console.WriteLine (line);
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage (AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored and nothing is added, whereas Unity adds the named component when
		/// the script is added to an object.
		/// </summary>
		public RequireComponent (Type type) { }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex) { Application.LoadLevel (sceneBuildIndex); }
	}
}
