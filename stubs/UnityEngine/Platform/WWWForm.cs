// Stand-in for UnityEngine.WWWForm: form fields kept in the order they were added, for WWW to post.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string _fieldName, string _value)
		{
			fields.Add(new KeyValuePair<string, string>(_fieldName, _value));
		}

		public void AddField(string _fieldName, int _value)
		{
			AddField(_fieldName, _value.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
	}
}
