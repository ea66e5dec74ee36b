// Stand-in for the Unity engine: coroutines, yield instructions and Invoke, resumed by the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class WaitForFixedUpdate : YieldInstruction { }

	/// <summary>A yield instruction that holds the coroutine while keepWaiting is true.</summary>
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		private readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return !predicate(); } }
	}

	public sealed class WaitWhile : CustomYieldInstruction
	{
		private readonly Func<bool> predicate;
		public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return predicate(); } }
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		private readonly float until;
		public WaitForSecondsRealtime(float time) { until = Time.realtimeSinceStartup + time; }
		public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal bool done;
		internal object waitingOn;     // what the routine yielded last
		internal int yieldFrame;       // frame of that yield
		internal float resumeTime;     // for WaitForSeconds
		internal readonly List<Coroutine> waiters = new List<Coroutine>();
	}

	internal static class Coroutines
	{
		private static readonly List<Coroutine> running = new List<Coroutine>();

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			running.Add(c);
			Step(c);
			return c;
		}

		/// <summary>Runs the routine to its next yield and records what it waits for.</summary>
		private static void Step(Coroutine c)
		{
			while (true)
			{
				if (c.done) return;
				bool more;
				try
				{
					more = c.routine.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e, c.owner);
					more = false;
				}
				if (c.done) return; // stopped from inside
				if (!more) { Finish(c); return; }
				object y = c.routine.Current;
				c.waitingOn = y;
				c.yieldFrame = Time.frameCount;
				if (y is WaitForSeconds w) c.resumeTime = Time.time + w.seconds;
				else if (y is IEnumerator nested && !(y is CustomYieldInstruction))
				{
					Coroutine child = Start(c.owner, nested, null);
					if (child.done) continue;
					child.waiters.Add(c);
					c.waitingOn = child;
				}
				else if (y is Coroutine other)
				{
					if (other.done) continue;
					other.waiters.Add(c);
				}
				return;
			}
		}

		private static void Finish(Coroutine c)
		{
			c.done = true;
			running.Remove(c);
			foreach (Coroutine parent in c.waiters.ToArray())
				if (!parent.done && parent.waitingOn == c) Step(parent);
		}

		internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in running.ToArray())
				if (c.owner == (object)owner && match(c))
				{
					c.done = true;
					running.Remove(c);
				}
		}

		/// <summary>Resumes every coroutine whose wait is over (end-of-frame waits only when endOfFrame).</summary>
		internal static void Resume(bool endOfFrame)
		{
			foreach (Coroutine c in running.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed) { c.done = true; running.Remove(c); continue; }
				object y = c.waitingOn;
				bool ready;
				// WaitForFixedUpdate has no case of its own, so it falls to the last branch and
				// resumes after the next Update, not after a fixed step as in Unity.
				if (y is WaitForEndOfFrame) ready = endOfFrame;
				else if (endOfFrame) ready = false;
				else if (y is WaitForSeconds) ready = Time.time >= c.resumeTime;
				else if (y is Coroutine) ready = false; // resumed when that one finishes
				else if (y is CustomYieldInstruction cy) ready = !SafeKeepWaiting(cy, c);
				else if (y is AsyncOperation op) ready = op.isDone;
				else ready = Time.frameCount > c.yieldFrame;
				if (ready) Step(c);
			}
		}

		private static bool SafeKeepWaiting(CustomYieldInstruction cy, Coroutine c)
		{
			try { return cy.keepWaiting; }
			catch (Exception e) { Debug.LogException(e, c.owner); return false; }
		}

		internal static void Clear() { running.Clear(); }
	}

	/// <summary>MonoBehaviour.Invoke and InvokeRepeating: a method called by name after a delay.</summary>
	internal static class Invokes
	{
		private sealed class Entry { public MonoBehaviour target; public string name; public float due; public float repeat; }

		private static readonly List<Entry> entries = new List<Entry>();

		internal static void Add(MonoBehaviour target, string name, float delay, float repeat)
		{
			entries.Add(new Entry { target = target, name = name, due = Time.time + delay, repeat = repeat });
		}

		internal static void Cancel(MonoBehaviour target, string name)
		{
			entries.RemoveAll(e => e.target == (object)target && (name == null || e.name == name));
		}

		internal static bool IsInvoking(MonoBehaviour target, string name)
		{
			return entries.Exists(e => e.target == (object)target && (name == null || e.name == name));
		}

		internal static void RunDue()
		{
			foreach (Entry e in entries.ToArray())
			{
				if (!entries.Contains(e) || e.due > Time.time) continue;
				if (e.target.destroyed) { entries.Remove(e); continue; }
				if (e.repeat > 0f) e.due += e.repeat;
				else entries.Remove(e);
				Lifecycle.Invoke(e.target, e.name);
			}
		}

		internal static void Clear() { entries.Clear(); }
	}
}
