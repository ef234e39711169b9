// Stand-in for UnityEngine.MonoBehaviour: a script component. The frame loop (PlayerLoop) calls its Awake, Start,
// Update, LateUpdate, OnGUI and OnDestroy, whatever their access, and steps its coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		private static readonly Dictionary<Type, MethodInfo[]> messagesByType = new Dictionary<Type, MethodInfo[]>();
		private static readonly string[] messageNames = { "Awake", "Start", "Update", "LateUpdate", "OnGUI", "OnDestroy" };

		internal bool started;
		private Action awakeCall;
		internal Action startCall;
		internal Action updateCall;
		internal Action lateUpdateCall;
		internal Action guiCall;
		internal Action destroyCall;

		// Runs the routine to its first yield now; the frame loop steps it on from there.
		public Coroutine StartCoroutine(IEnumerator _routine)
		{
			Coroutine coroutine = new Coroutine(this, _routine);
			coroutine.Step();
			if (!coroutine.finished)
			{
				PlayerLoop.coroutines.Add(coroutine);
			}
			return coroutine;
		}

		internal void CallAwake()
		{
			PlayerLoop.Call(awakeCall);
		}

		// Binds the class's messages: for each name the most derived parameterless void method, of any access.
		internal void BindMessages()
		{
			MethodInfo[] methods;
			if (!messagesByType.TryGetValue(GetType(), out methods))
			{
				methods = new MethodInfo[messageNames.Length];
				for (int i = 0; i < messageNames.Length; i++)
				{
					methods[i] = FindMessage(GetType(), messageNames[i]);
				}
				messagesByType[GetType()] = methods;
			}
			awakeCall = Bind(methods[0]);
			startCall = Bind(methods[1]);
			updateCall = Bind(methods[2]);
			lateUpdateCall = Bind(methods[3]);
			guiCall = Bind(methods[4]);
			destroyCall = Bind(methods[5]);
		}

		private Action Bind(MethodInfo _method)
		{
			return _method == null ? null : (Action)Delegate.CreateDelegate(typeof(Action), this, _method);
		}

		private static MethodInfo FindMessage(Type _type, string _name)
		{
			for (Type type = _type; type != null && type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null && !method.IsAbstract && !method.IsGenericMethodDefinition && method.ReturnType == typeof(void))
				{
					return method;
				}
			}
			return null;
		}
	}
}
