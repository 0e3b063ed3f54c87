// Stands in for Unity's coroutine machinery: Coroutine, WaitForSeconds (scaled time) and
// WaitForFixedUpdate. A coroutine runs to its first yield at once; `yield return null` (or any other
// value) resumes next frame after Update; yielding an IEnumerator runs it nested; yielding a Coroutine
// waits for it to finish.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public sealed class WaitForFixedUpdate { }

	public sealed class Coroutine
	{
		internal static List<Coroutine> all = new List<Coroutine>();
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done, waitFixed;
		internal double due;
		internal int frame;
		internal Coroutine waitFor;

		internal Coroutine() { }
		internal void Stop() { done = true; all.Remove(this); }

		internal void Step()
		{
			while (!done)
			{
				if (owner.destroyed) { Stop(); return; }
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (System.Exception e) { Debug.LogException(e); Stop(); return; }
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) { Stop(); return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
				frame = Time.frameCount;
				due = y is WaitForSeconds ? Time.now + ((WaitForSeconds)y).seconds : 0;
				waitFixed = y is WaitForFixedUpdate;
				waitFor = y as Coroutine;
				return;
			}
		}

		// After Update (fixedStep false) or after each fixed step's physics (true): resume what is due.
		internal static void Pass(bool fixedStep)
		{
			foreach (Coroutine c in all.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed) { c.Stop(); continue; }
				if (fixedStep != c.waitFixed || c.waitFor != null && !c.waitFor.done) continue;
				if (!fixedStep && (c.frame >= Time.frameCount || c.due > Time.now + 1e-6)) continue;
				c.waitFixed = false;
				c.Step();
			}
		}
	}
}
