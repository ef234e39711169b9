// Part of the stand-in for the outside XmlSerializer/XmlDeserializer: the type names written in their "type"
// attributes. A plain type is its full name, an array "Name[]", a generic "Definition`N[Arg,Arg]".
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

internal static class XmlTypeNames
{
	private static Dictionary<string, Type> resolved = new Dictionary<string, Type>();

	public static string Format(Type _type)
	{
		if(_type.IsArray)
		{
			return Format(_type.GetElementType()) + "[]";
		}
		if(_type.IsGenericType)
		{
			StringBuilder name = new StringBuilder(_type.GetGenericTypeDefinition().FullName);
			name.Append('[');
			Type[] arguments = _type.GetGenericArguments();
			for(int i = 0; i < arguments.Length; i++)
			{
				if(i > 0) { name.Append(','); }
				name.Append(Format(arguments[i]));
			}
			name.Append(']');
			return name.ToString();
		}
		return _type.FullName;
	}

	public static Type Resolve(string _name)
	{
		Type type;
		if(!resolved.TryGetValue(_name, out type))
		{
			type = Parse(_name);
			resolved[_name] = type;
		}
		return type;
	}

	private static Type Parse(string _name)
	{
		if(_name.EndsWith("[]"))
		{
			Type element = Resolve(_name.Substring(0, _name.Length - 2));
			return element == null ? null : element.MakeArrayType();
		}
		if(_name.EndsWith("]"))
		{
			int open = _name.IndexOf('[');
			Type definition = FindType(_name.Substring(0, open));
			if(definition == null)
			{
				return null;
			}

			// Split the arguments at the commas that are not inside a nested argument list.
			List<Type> arguments = new List<Type>();
			int depth = 0;
			int start = open + 1;
			for(int i = start; i < _name.Length - 1; i++)
			{
				if(_name[i] == '[') { depth++; }
				else if(_name[i] == ']') { depth--; }
				else if(_name[i] == ',' && depth == 0)
				{
					arguments.Add(Resolve(_name.Substring(start, i - start)));
					start = i + 1;
				}
			}
			arguments.Add(Resolve(_name.Substring(start, _name.Length - 1 - start)));
			if(arguments.Contains(null))
			{
				return null;
			}
			return definition.MakeGenericType(arguments.ToArray());
		}
		return FindType(_name);
	}

	private static Type FindType(string _fullName)
	{
		Type type = Type.GetType(_fullName);
		if(type != null)
		{
			return type;
		}
		foreach(Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
		{
			type = assembly.GetType(_fullName);
			if(type != null)
			{
				return type;
			}
		}
		return null;
	}
}
