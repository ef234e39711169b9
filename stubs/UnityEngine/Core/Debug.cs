// Stand-in for UnityEngine.Debug: each message is one line on standard output, as in Unity's console.
using System;

namespace UnityEngine
{
	public sealed class Debug
	{
		public static void Log(object _message)
		{
			Console.WriteLine(_message == null ? "Null" : _message.ToString());
		}

		// The engine's own error messages.
		internal static void LogError(string _message)
		{
			Console.WriteLine("Error: " + _message);
		}
	}
}
