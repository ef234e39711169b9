// Stand-in for UnityEngine.Object: the base of everything the engine owns, with Unity's null semantics (a destroyed
// object compares equal to null and is false as a bool), deferred Destroy, DontDestroyOnLoad and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName = "";
		internal bool destroyed;

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName()
		{
			return objectName;
		}

		internal virtual void SetName(string _name)
		{
			objectName = _name;
		}

		// Alive: a real reference to an object not yet destroyed.
		internal static bool IsAlive(Object _object)
		{
			return (object)_object != null && !_object.destroyed;
		}

		private static bool CompareObjects(Object _lhs, Object _rhs)
		{
			bool lhsNull = (object)_lhs == null;
			bool rhsNull = (object)_rhs == null;
			if (lhsNull && rhsNull)
			{
				return true;
			}
			if (rhsNull)
			{
				return !IsAlive(_lhs);
			}
			if (lhsNull)
			{
				return !IsAlive(_rhs);
			}
			return ReferenceEquals(_lhs, _rhs);
		}

		public static bool operator ==(Object _lhs, Object _rhs)
		{
			return CompareObjects(_lhs, _rhs);
		}

		public static bool operator !=(Object _lhs, Object _rhs)
		{
			return !CompareObjects(_lhs, _rhs);
		}

		public static implicit operator bool(Object _object)
		{
			return IsAlive(_object);
		}

		public override bool Equals(object _other)
		{
			Object other = _other as Object;
			if ((object)other == null && _other != null)
			{
				return false;
			}
			return CompareObjects(this, other);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		// Destroyed at the end of the frame: a GameObject with its components (OnDestroy called) and children; a
		// Component is removed from its GameObject.
		public static void Destroy(Object _object)
		{
			if (IsAlive(_object))
			{
				PlayerLoop.destroyQueue.Add(_object);
			}
		}

		// Keeps the root GameObject of the object across level loads.
		public static void DontDestroyOnLoad(Object _target)
		{
			GameObject go = _target as GameObject;
			if ((object)go == null && _target is Component)
			{
				go = ((Component)_target).gameObject;
			}
			if ((object)go != null)
			{
				go.transform.Root.gameObject.keepOnLoad = true;
			}
		}

		// A GameObject (or a Component's whole GameObject) is copied with its components and children; the copy is
		// live, its components' fields copied from the original's (references inside the copied hierarchy point at the
		// copies), then Awake is called on them.
		public static Object Instantiate(Object _original)
		{
			if ((object)_original == null)
			{
				throw new ArgumentException("The thing you want to instantiate is null.");
			}
			if (_original is GameObject || _original is Component)
			{
				GameObject source = _original is GameObject ? (GameObject)_original : ((Component)_original).gameObject;
				Dictionary<Object, Object> copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
				List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
				GameObject copy = CopyTree(source, null, copies, behaviours);
				copy.name = source.name + "(Clone)";
				copy.transform.SetLocal(source.transform.position, source.transform.rotation, source.transform.localScale);
				foreach (KeyValuePair<Object, Object> pair in copies)
				{
					if (pair.Key is Component && !(pair.Key is Transform))
					{
						CopyFields((Component)pair.Key, (Component)pair.Value, copies);
					}
				}
				foreach (MonoBehaviour behaviour in behaviours)
				{
					behaviour.CallAwake();
				}
				return copies[_original];
			}
			Object clone = (Object)_original.MemberwiseClone();
			clone.destroyed = false;
			clone.name = _original.name + "(Clone)";
			return clone;
		}

		private static GameObject CopyTree(GameObject _source, Transform _parent, Dictionary<Object, Object> _copies, List<MonoBehaviour> _behaviours)
		{
			GameObject copy = new GameObject(_source.name);
			_copies[_source] = copy;
			_copies[_source.transform] = copy.transform;
			if ((object)_parent != null)
			{
				copy.transform.AttachTo(_parent);
			}
			Transform from = _source.transform;
			copy.transform.SetLocal(from.localPosition, from.localRotation, from.localScale);
			foreach (Component component in _source.components)
			{
				if (component is Transform)
				{
					continue;
				}
				Component made = copy.CreateComponent(component.GetType());
				if ((object)made != null)
				{
					_copies[component] = made;
					if (made is MonoBehaviour)
					{
						_behaviours.Add((MonoBehaviour)made);
					}
				}
			}
			foreach (Transform child in from.children)
			{
				CopyTree(child.gameObject, copy.transform, _copies, _behaviours);
			}
			return copy;
		}

		// Copies the fields the component's own classes declare (and Behaviour.enabled).
		private static void CopyFields(Component _from, Component _to, Dictionary<Object, Object> _copies)
		{
			if (_from is Behaviour)
			{
				((Behaviour)_to).isEnabled = ((Behaviour)_from).isEnabled;
			}
			for (Type type = _from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					field.SetValue(_to, CopyValue(field.GetValue(_from), _copies));
				}
			}
		}

		// References into the copied hierarchy become the copies; arrays and lists are copied, other values shared.
		private static object CopyValue(object _value, Dictionary<Object, Object> _copies)
		{
			Object asObject = _value as Object;
			Object copy;
			if ((object)asObject != null && _copies.TryGetValue(asObject, out copy))
			{
				return copy;
			}
			Array array = _value as Array;
			if (array != null)
			{
				Array arrayCopy = (Array)array.Clone();
				if (!array.GetType().GetElementType().IsValueType)
				{
					for (int i = 0; i < arrayCopy.Length; i++)
					{
						arrayCopy.SetValue(CopyValue(arrayCopy.GetValue(i), _copies), i);
					}
				}
				return arrayCopy;
			}
			if (_value != null && _value.GetType().IsGenericType && _value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList listCopy = (IList)Activator.CreateInstance(_value.GetType());
				foreach (object item in (IList)_value)
				{
					listCopy.Add(CopyValue(item, _copies));
				}
				return listCopy;
			}
			return _value;
		}
	}
}
