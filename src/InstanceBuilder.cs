/*
 * Creates objects of a given type by reflection, using the public constructor that fits the
 * runtime types of the given arguments, or the parameterless one; every failure is logged and
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using UnityEngine;

public static class InstanceBuilder {
	
	public static object Build(Type _newType, params object[] _params) {
		
		// instantiate object with specified constructor
		try {
			
			List<Type> iParamTypeList = new List<Type>();
			foreach(object iObj in _params) {
				iParamTypeList.Add(iObj.GetType());
			}
			
			ConstructorInfo iCtor = _newType.GetConstructor(iParamTypeList.ToArray());
			// With no matching constructor iCtor is null, so Invoke throws and the caller gets
			// null.
			return iCtor.Invoke(_params);
	    
		} catch(Exception e) {
			Debug.Log("ERROR: "+e.Message);
			return null;
		}
	}
	
	// default constructor
	public static object Build(Type _newType) {
		
		// instantiate object with specified constructor
		try {
	        ConstructorInfo iCtor = _newType.GetConstructor(Type.EmptyTypes);
	     	return iCtor.Invoke(null);
	    
		} catch(Exception e) {
			Debug.Log("ERROR: "+e.Message);
			return null;
		}
	}
}
