// Stand-in for the Unity engine (not Unity itself): scripts and their coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine) { return Run(routine, null); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo method = Engine.FindMessage(GetType(), methodName);
			return Run((IEnumerator)method.Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in coroutines) if (c.methodName == methodName) c.done = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines) c.done = true;
		}

		Coroutine Run(IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { routine = routine, methodName = methodName, owner = this };
			coroutines.Add(c);
			c.Step(); // runs at once up to its first yield, as in the engine
			return c;
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal string methodName;
		internal MonoBehaviour owner;
		internal double resumeAt;
		internal bool done;

		internal void Step()
		{
			bool more;
			try { more = routine.MoveNext(); }
			catch (System.Exception e) { Engine.Report(e, owner.GetType().Name + "." + (methodName ?? "coroutine")); more = false; }
			if (!more) { done = true; return; }
			resumeAt = routine.Current is WaitForSeconds wait ? Time.now + wait.seconds - 1e-6 : Time.now + 1e-6;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
