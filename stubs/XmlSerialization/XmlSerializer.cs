// Stand-in for the outside XmlSerializer (not System.Xml.Serialization's) that FileIO writes the profile with.
// Shape: <root type="T"><property name="P" type="T">value</property>...</root>; an object writes its public
// instance properties that have a public get and set (those marked with SerializationIgnoredAttributeType are
// skipped), lists and arrays write <item> children, dictionaries <item><key/><value/></item>, null is null="true".
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Xml;

public class XmlSerializer
{
	private Type serializationIgnoredAttributeType;

	public XmlSerializer()
	{
	}

	public Type SerializationIgnoredAttributeType
	{
		get { return serializationIgnoredAttributeType; }
		set { serializationIgnoredAttributeType = value; }
	}

	public void Serialize(object _value, string _rootName, XmlDocument _document)
	{
		XmlElement root = _document.CreateElement(_rootName);
		_document.AppendChild(root);
		WriteValue(_document, root, _value);
	}

	private void WriteValue(XmlDocument _document, XmlElement _element, object _value)
	{
		if(_value == null)
		{
			_element.SetAttribute("null", "true");
			return;
		}

		Type type = _value.GetType();

		if(_value is Type)
		{
			_element.SetAttribute("type", XmlTypeNames.Format(typeof(Type)));
			_element.InnerText = XmlTypeNames.Format((Type)_value);
			return;
		}

		_element.SetAttribute("type", XmlTypeNames.Format(type));

		if(_value is string)
		{
			string text = (string)_value;
			// Whitespace-only text would be dropped when the document is read back.
			if(text.Length > 0 && text.Trim().Length == 0)
			{
				_element.SetAttribute("xml:space", "preserve");
			}
			_element.InnerText = text;
		}
		else if(type.IsEnum)
		{
			_element.InnerText = _value.ToString();
		}
		else if(type.IsPrimitive || _value is decimal)
		{
			_element.InnerText = Convert.ToString(_value, CultureInfo.InvariantCulture);
		}
		else if(_value is DateTime)
		{
			_element.InnerText = ((DateTime)_value).ToString("o", CultureInfo.InvariantCulture);
		}
		else if(_value is Guid)
		{
			_element.InnerText = _value.ToString();
		}
		else if(_value is IDictionary)
		{
			foreach(DictionaryEntry entry in (IDictionary)_value)
			{
				XmlElement item = _document.CreateElement("item");
				XmlElement key = _document.CreateElement("key");
				XmlElement val = _document.CreateElement("value");
				WriteValue(_document, key, entry.Key);
				WriteValue(_document, val, entry.Value);
				item.AppendChild(key);
				item.AppendChild(val);
				_element.AppendChild(item);
			}
		}
		else if(_value is IEnumerable)
		{
			foreach(object entry in (IEnumerable)_value)
			{
				XmlElement item = _document.CreateElement("item");
				WriteValue(_document, item, entry);
				_element.AppendChild(item);
			}
		}
		else
		{
			foreach(PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if(!property.CanRead || !property.CanWrite || property.GetGetMethod() == null || property.GetSetMethod() == null)
				{
					continue;
				}
				if(property.GetIndexParameters().Length > 0)
				{
					continue;
				}
				if(serializationIgnoredAttributeType != null && property.IsDefined(serializationIgnoredAttributeType, true))
				{
					continue;
				}

				XmlElement propertyElement = _document.CreateElement("property");
				propertyElement.SetAttribute("name", property.Name);
				WriteValue(_document, propertyElement, property.GetValue(_value, null));
				_element.AppendChild(propertyElement);
			}
		}
	}
}
