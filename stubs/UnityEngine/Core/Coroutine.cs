// Stand-in for UnityEngine.Coroutine and UnityEngine.WaitForSeconds: a routine stepped once a frame after Update.
// It waits a frame for `yield return null` (or any other value), game time for WaitForSeconds, a WWW until it is
// done, another Coroutine until it ends; a yielded IEnumerator is run to its end first.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		private readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
		private object waitFor;
		private int yieldFrame;
		private double resumeTime;
		internal bool finished;

		internal Coroutine(MonoBehaviour _owner, IEnumerator _routine)
		{
			owner = _owner;
			routines.Push(_routine);
		}

		// Whether the yielded value lets it go on now (never in the frame it yielded in).
		internal bool Ready
		{
			get
			{
				if (finished || PlayerLoop.frameCount <= yieldFrame)
				{
					return false;
				}
				if (waitFor is WaitForSeconds)
				{
					return PlayerLoop.time >= resumeTime;
				}
				if (waitFor is WWW)
				{
					return ((WWW)waitFor).isDone;
				}
				if (waitFor is Coroutine)
				{
					return ((Coroutine)waitFor).finished;
				}
				return true;
			}
		}

		// Runs on to the next yield that waits; an exception is logged and ends the coroutine.
		internal void Step()
		{
			while (routines.Count > 0)
			{
				IEnumerator routine = routines.Peek();
				bool more;
				try
				{
					more = routine.MoveNext();
				}
				catch (Exception e)
				{
					PlayerLoop.LogException(e);
					break;
				}
				if (!more)
				{
					routines.Pop();
					continue;
				}
				object yielded = routine.Current;
				if (yielded is IEnumerator)
				{
					routines.Push((IEnumerator)yielded);
					continue;
				}
				if (yielded is Coroutine && ((Coroutine)yielded).finished)
				{
					continue;
				}
				waitFor = yielded;
				yieldFrame = PlayerLoop.frameCount;
				if (yielded is WaitForSeconds)
				{
					resumeTime = PlayerLoop.time + ((WaitForSeconds)yielded).seconds;
				}
				return;
			}
			routines.Clear();
			waitFor = null;
			finished = true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float _seconds)
		{
			seconds = _seconds;
		}
	}
}
