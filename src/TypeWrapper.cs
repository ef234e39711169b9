/*
 * Wraps a System.Type so it can be stored as text; TypeString reads back the short type name, and
 * its setter resolves a name through Type.GetType, leaving null when that fails.
 */
using UnityEngine;
using System;
	
[Serializable()]
public class TypeWrapper
{
	private Type myType;

	public TypeWrapper() 
	{ 
		myType = null; 
	}
    
    public TypeWrapper(Type _type)
    {
        myType = _type;
    }
	public TypeWrapper(string _typeString)
	{
		TypeString = _typeString;
	}
	
	public Type Type
	{
		get
		{
			return myType;
		}
	}
	
	public string TypeString
	{
		get
		{
			if(myType != null)
				return myType.Name;
			
			return "null";
		}
		set
		{
			try
			{
				myType = Type.GetType(value);
			}
			catch
			{
				myType = null;
			}
		}
	}
}
