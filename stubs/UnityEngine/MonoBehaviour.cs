// Stand-in for the Unity engine, written from the scripts' calls; not Unity's code.
// Scripts: coroutines and invokes by name, run by the frame loop in Host.cs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	/// <summary>
	/// Waits in scaled time.
	/// </summary>
	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal string methodName;
		internal float resumeAt;
		internal int lastFrame;
	}

	internal class Invocation
	{
		internal string methodName;
		internal float due;
		internal float repeatRate;
	}

	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal readonly List<Invocation> invocations = new List<Invocation> ();
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) { return Begin (routine, null); }
		public Coroutine StartCoroutine (string methodName) { return StartCoroutine (methodName, null); }

		/// <summary>As in Unity, a value given to a coroutine that takes none fails to start it.</summary>
		public Coroutine StartCoroutine (string methodName, object value)
		{
			if (value != null && !Host.TakesValue (this, methodName)) {
				Debug.LogError ("Failed to call function " + methodName + " of class " + GetType ().Name + ": it takes no parameter");
				return null;
			}
			IEnumerator routine = Host.Invoke (this, methodName, value) as IEnumerator;
			if (routine == null) {
				Debug.LogError ("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Begin (routine, methodName);
		}

		Coroutine Begin (IEnumerator routine, string methodName)
		{
			if (!gameObject.activeInHierarchy) {
				Debug.LogError ("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { routine = routine, methodName = methodName };
			coroutines.Add (c);
			Host.Advance (this, c);
			return c;
		}

		/// <summary>
		/// As in Unity, stops only the coroutines started by that name.
		/// </summary>
		public void StopCoroutine (string methodName) { coroutines.RemoveAll (c => c.methodName == methodName); }

		public void Invoke (string methodName, float time) { InvokeRepeating (methodName, time, 0f); }

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			invocations.Add (new Invocation { methodName = methodName, due = Time.time + time, repeatRate = repeatRate });
		}

		public void CancelInvoke () { invocations.Clear (); }
		public void CancelInvoke (string methodName) { invocations.RemoveAll (i => i.methodName == methodName); }

		public static void print (object message) { Debug.Log (message); }
	}
}
