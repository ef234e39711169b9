// The stand-in's frame loop: not Unity's API but the engine part that the host (and the tests) drive. Each Frame call
// runs one whole frame: Start for new behaviours, Update, coroutines, LateUpdate, OnGUI, then the end-of-frame work
// (deferred destroys, then a pending level load through SceneSetup).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// Set by the host: builds the scene of that name.
		public static Action<string> SceneSetup;

		internal static readonly List<GameObject> liveObjects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		private static readonly List<Exception> exceptions = new List<Exception>();
		internal static string pendingLevel;
		internal static bool quit;
		// The frame running, or the last one run between frames.
		internal static int frameCount;
		internal static float deltaTime;
		internal static double time;
		internal static double levelLoadTime;

		// Application.Quit was called.
		public static bool QuitRequested
		{
			get { return quit; }
		}

		// The exceptions that callbacks and coroutines threw (each was logged).
		public static List<Exception> Exceptions
		{
			get { return exceptions; }
		}

		public static void Frame(float _deltaTime)
		{
			frameCount++;
			deltaTime = _deltaTime;
			time += _deltaTime;

			// Only behaviours there when the frame began take part; ones added during it start next frame.
			int count = behaviours.Count;
			for (int i = 0; i < count; i++)
			{
				MonoBehaviour behaviour = behaviours[i];
				if (!behaviour.destroyed && !behaviour.started && behaviour.isEnabled)
				{
					behaviour.started = true;
					Call(behaviour.startCall);
				}
			}
			for (int i = 0; i < count; i++)
			{
				MonoBehaviour behaviour = behaviours[i];
				if (Runs(behaviour))
				{
					Call(behaviour.updateCall);
				}
			}
			int coroutineCount = coroutines.Count;
			for (int i = 0; i < coroutineCount; i++)
			{
				Coroutine coroutine = coroutines[i];
				if (!coroutine.owner.destroyed && coroutine.Ready)
				{
					coroutine.Step();
				}
			}
			coroutines.RemoveAll(delegate(Coroutine _c) { return _c.finished || _c.owner.destroyed; });
			for (int i = 0; i < count; i++)
			{
				MonoBehaviour behaviour = behaviours[i];
				if (Runs(behaviour))
				{
					Call(behaviour.lateUpdateCall);
				}
			}
			for (int i = 0; i < count; i++)
			{
				MonoBehaviour behaviour = behaviours[i];
				if (Runs(behaviour))
				{
					Call(behaviour.guiCall);
				}
			}

			while (destroyQueue.Count > 0)
			{
				Object[] queued = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (Object target in queued)
				{
					DestroyNow(target);
				}
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject go in liveObjects.ToArray())
				{
					if (!go.destroyed && (object)go.transform.parent == null && !go.keepOnLoad)
					{
						DestroyNow(go);
					}
				}
				Compact();
				Application.loadedLevelName = level;
				levelLoadTime = time;
				if (SceneSetup == null)
				{
					Debug.LogError("Application.LoadLevel: no scene setup for '" + level + "'.");
				}
				else
				{
					try
					{
						SceneSetup(level);
					}
					catch (Exception e)
					{
						LogException(e);
					}
				}
			}
			Compact();
		}

		// Tests: the live components of a type (or of its subclasses), in the order they were made.
		public static List<T> FindAll<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject go in liveObjects)
			{
				foreach (Component component in go.components)
				{
					if (!go.destroyed && !component.destroyed && component is T)
					{
						found.Add((T)component);
					}
				}
			}
			return found;
		}

		// Tests: destroys every object at once (OnDestroy called) and clears all state, as a new run of the program has it.
		public static void Reset()
		{
			foreach (GameObject go in liveObjects.ToArray())
			{
				if (!go.destroyed && (object)go.transform.parent == null)
				{
					DestroyNow(go);
				}
			}
			liveObjects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			exceptions.Clear();
			pendingLevel = null;
			quit = false;
			frameCount = 0;
			deltaTime = 0f;
			time = 0.0;
			levelLoadTime = 0.0;
			Application.loadedLevelName = "";
			// As a new run of the program finds them: the window, the listener and the prefs.
			Screen.SetResolution(800, 600, false);
			AudioListener.volume = 1f;
			PlayerPrefs.strings.Clear();
		}

		private static bool Runs(MonoBehaviour _behaviour)
		{
			return _behaviour.started && _behaviour.isEnabled && !_behaviour.destroyed;
		}

		private static void Compact()
		{
			liveObjects.RemoveAll(delegate(GameObject _go) { return _go.destroyed; });
			behaviours.RemoveAll(delegate(MonoBehaviour _b) { return _b.destroyed; });
		}

		// Calls a message; an exception is logged and recorded, and the frame goes on.
		internal static void Call(Action _message)
		{
			if (_message == null)
			{
				return;
			}
			try
			{
				_message();
			}
			catch (Exception e)
			{
				LogException(e);
			}
		}

		// As Unity's console shows it: the exception and its stack trace.
		internal static void LogException(Exception _exception)
		{
			exceptions.Add(_exception);
			Console.WriteLine(_exception.ToString());
		}

		private static void DestroyNow(Object _target)
		{
			if (_target.destroyed)
			{
				return;
			}
			if (_target is GameObject)
			{
				DestroyGameObject((GameObject)_target);
			}
			else if (_target is Transform)
			{
				Debug.LogError("Destroying the transform component is not allowed.");
			}
			else if (_target is Component)
			{
				Component component = (Component)_target;
				if (component is MonoBehaviour)
				{
					Call(((MonoBehaviour)component).destroyCall);
				}
				component.destroyed = true;
				component.owner.components.Remove(component);
			}
			else
			{
				_target.destroyed = true;
			}
		}

		// The whole hierarchy: every component's OnDestroy while all of it is still alive, then all is marked.
		private static void DestroyGameObject(GameObject _go)
		{
			_go.transform.AttachTo(null);
			List<GameObject> hierarchy = new List<GameObject>();
			Collect(_go, hierarchy);
			foreach (GameObject go in hierarchy)
			{
				foreach (Component component in go.components.ToArray())
				{
					if (component is MonoBehaviour && !component.destroyed)
					{
						Call(((MonoBehaviour)component).destroyCall);
					}
				}
			}
			foreach (GameObject go in hierarchy)
			{
				foreach (Component component in go.components)
				{
					component.destroyed = true;
				}
				go.destroyed = true;
			}
		}

		private static void Collect(GameObject _go, List<GameObject> _hierarchy)
		{
			if (_go.destroyed)
			{
				return;
			}
			_hierarchy.Add(_go);
			foreach (Transform child in _go.transform.children.ToArray())
			{
				Collect(child.gameObject, _hierarchy);
			}
		}
	}
}
