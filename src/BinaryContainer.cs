/*
 * Wraps a byte array so it can be passed around as one object, with a type converter that turns
 * byte arrays into containers and containers back into byte arrays or memory streams. Under
 * ISerializable, GetObjectData records the type as byte[], and GetRealObject hands back the raw
 * array on deserialization. The Stream constructor and the converter share
 * ConvertStreamToByteArray, which reads the whole stream and then closes it.
 */
using System.Xml.Serialization;
using System;
using System.IO;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

[Serializable()]
[TypeConverter(typeof(BinaryContainerTypeConverter))]
public class BinaryContainer : ISerializable, IObjectReference
{
	private Byte[] data;
	
	public BinaryContainer(Byte[] data)
	{
		this.data = data;
	}
	
	/// <summary>
	/// Reads the stream to its end through the converter and closes it, so the caller must not use
	/// the stream afterwards; a null stream leaves data null.
	/// </summary>
	public BinaryContainer(Stream data)
	{
		BinaryContainerTypeConverter converter = new BinaryContainerTypeConverter();
		this.data = converter.ConvertStreamToByteArray(data);
	}
	
	public int Size
	{
		get 
		{
			// A null array counts as size 0 rather than throwing.
			if(this.data != null)
			  return this.data.Length;
			else
			  return 0;
		}
	}

	public Byte[] GetData()
	{
		return this.data;
	}
	
	public void SetData(byte[] data)
	{
		this.data = data;
	}

	public void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		info.SetType(typeof(byte[]));
	}
	
	/// <summary>
	/// Returns the stored array itself, so the deserialized object is a byte[] rather than a
	/// BinaryContainer.
	/// </summary>
	public object GetRealObject(StreamingContext context)
	{
		return this.data;
	}
}

public class BinaryContainerTypeConverter : TypeConverter
{
	public BinaryContainerTypeConverter() {}
	
	public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
	{
		if(sourceType == typeof(Byte[]))
		{
			return true;
		}
		else
		{
			return base.CanConvertFrom(context, sourceType);
		}
	}
	
	public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
	{
		if(value is Byte[])
		{
			return new BinaryContainer((Byte[])value);
		}
		else if(value is Stream)
		{
			return ConvertStreamToByteArray ((Stream)value);
		}
		else
		{
			return base.ConvertFrom(context, culture, value);
		}
	}
	
	public Byte[] ConvertStreamToByteArray(Stream s)
	{
		if(s == null)
		{
		    return null;
		}
		else
		{
			// Sizes the buffer from Length, so the stream must support Length; if Read returns 0
			// early, the loop stops and the unread tail stays zero.
			byte[] ret = new byte[s.Length];
			int bytesToRead = (int)s.Length;
			int finalPos = 0;
			
			while(bytesToRead > 0)
			{
				int n = s.Read(ret, finalPos, bytesToRead);
				if(n == 0) { break; }
				finalPos = finalPos + n;
				bytesToRead = bytesToRead - n;
			}
			
			s.Close();
			return ret;
		}
	}
	
	public override Boolean CanConvertTo(ITypeDescriptorContext context, Type destinationType)
	{
		if(destinationType == typeof(Byte[]))
		{
			return true;
		}
		else if(destinationType == typeof(Stream))
		{
			return true;
		}
		else
		{
			return base.CanConvertTo(context, destinationType);
		}
	}
	
	public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
	{
		if(destinationType == typeof(Byte[]))
		{
			return ((BinaryContainer)value).GetData();
		}
		else if(destinationType == typeof(Stream))
		{
			return new MemoryStream(((BinaryContainer)value).GetData());
		}
		else
		{
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
} 
