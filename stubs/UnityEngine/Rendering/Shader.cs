// Stand-in for UnityEngine.Shader: a name; Find gives the one shader of that name.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Shader : Object
	{
		private static Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

		private Shader()
		{
		}

		public static Shader Find(string _name)
		{
			Shader found;
			if (!shaders.TryGetValue(_name, out found))
			{
				found = new Shader();
				found.name = _name;
				shaders.Add(_name, found);
			}
			return found;
		}
	}
}
