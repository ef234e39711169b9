// Stand-in for UnityEngine.PlayerPrefs: preferences kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Deleting an absent key does nothing, and reading it gives an empty string.
	/// </summary>
	public sealed class PlayerPrefs
	{
		internal static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static string GetString(string _key)
		{
			string value;
			return strings.TryGetValue(_key, out value) ? value : "";
		}

		public static void SetString(string _key, string _value)
		{
			strings[_key] = _value;
		}

		public static void DeleteKey(string _key)
		{
			strings.Remove(_key);
		}
	}
}
