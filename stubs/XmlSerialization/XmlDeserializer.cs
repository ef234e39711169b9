// Stand-in for the outside XmlDeserializer that FileIO reads the profile with: it rebuilds what XmlSerializer
// wrote, creating each object as the concrete type its element names and setting its properties by name.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

public class XmlDeserializer
{
	public XmlDeserializer()
	{
	}

	public object Deserialize(XmlDocument _document)
	{
		return ReadValue(_document.DocumentElement, typeof(object));
	}

	private object ReadValue(XmlElement _element, Type _declaredType)
	{
		if(_element.GetAttribute("null") == "true")
		{
			return null;
		}

		Type type = _declaredType;
		string typeName = _element.GetAttribute("type");
		if(typeName.Length > 0)
		{
			type = XmlTypeNames.Resolve(typeName);
			if(type == null)
			{
				throw new XmlException("Unknown type in save data: " + typeName);
			}
		}

		if(type == typeof(Type))
		{
			return XmlTypeNames.Resolve(_element.InnerText);
		}
		if(type == typeof(string))
		{
			return _element.InnerText;
		}
		if(type.IsEnum)
		{
			return Enum.Parse(type, _element.InnerText);
		}
		if(type.IsPrimitive || type == typeof(decimal))
		{
			return Convert.ChangeType(_element.InnerText, type, CultureInfo.InvariantCulture);
		}
		if(type == typeof(DateTime))
		{
			return DateTime.Parse(_element.InnerText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
		}
		if(type == typeof(Guid))
		{
			return new Guid(_element.InnerText);
		}
		if(type.IsArray)
		{
			Type elementType = type.GetElementType();
			ArrayList items = new ArrayList();
			foreach(XmlElement item in ChildElements(_element, "item"))
			{
				items.Add(ReadValue(item, elementType));
			}
			Array array = Array.CreateInstance(elementType, items.Count);
			items.CopyTo(array);
			return array;
		}
		if(typeof(IDictionary).IsAssignableFrom(type))
		{
			Type keyType = typeof(object);
			Type valueType = typeof(object);
			if(type.IsGenericType && type.GetGenericArguments().Length == 2)
			{
				keyType = type.GetGenericArguments()[0];
				valueType = type.GetGenericArguments()[1];
			}
			IDictionary dictionary = (IDictionary)CreateInstance(type);
			foreach(XmlElement item in ChildElements(_element, "item"))
			{
				XmlElement key = ChildElement(item, "key");
				XmlElement val = ChildElement(item, "value");
				dictionary.Add(ReadValue(key, keyType), val == null ? null : ReadValue(val, valueType));
			}
			return dictionary;
		}
		if(typeof(IList).IsAssignableFrom(type))
		{
			Type elementType = typeof(object);
			if(type.IsGenericType && type.GetGenericArguments().Length == 1)
			{
				elementType = type.GetGenericArguments()[0];
			}
			IList list = (IList)CreateInstance(type);
			foreach(XmlElement item in ChildElements(_element, "item"))
			{
				list.Add(ReadValue(item, elementType));
			}
			return list;
		}

		object obj = CreateInstance(type);
		PropertyInfo[] properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
		foreach(XmlElement propertyElement in ChildElements(_element, "property"))
		{
			string name = propertyElement.GetAttribute("name");
			foreach(PropertyInfo property in properties)
			{
				if(property.Name == name && property.GetSetMethod() != null && property.GetIndexParameters().Length == 0)
				{
					property.SetValue(obj, ReadValue(propertyElement, property.PropertyType), null);
					break;
				}
			}
		}
		return obj;
	}

	private static object CreateInstance(Type _type)
	{
		// A type without a parameterless constructor is created blank and filled from its properties.
		if(_type.IsValueType || _type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null) != null)
		{
			return Activator.CreateInstance(_type, true);
		}
		return RuntimeHelpers.GetUninitializedObject(_type);
	}

	private static ArrayList ChildElements(XmlElement _element, string _name)
	{
		ArrayList children = new ArrayList();
		foreach(XmlNode node in _element.ChildNodes)
		{
			if(node is XmlElement && node.Name == _name)
			{
				children.Add(node);
			}
		}
		return children;
	}

	private static XmlElement ChildElement(XmlElement _element, string _name)
	{
		ArrayList children = ChildElements(_element, _name);
		return children.Count > 0 ? (XmlElement)children[0] : null;
	}
}
