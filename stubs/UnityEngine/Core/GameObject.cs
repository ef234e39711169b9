// Stand-in for UnityEngine.GameObject: a named holder of components, always with a Transform. A GameObject made
// with a constructor is live in the scene; CreatePrefab makes a template that only Instantiate uses.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		private static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

		internal readonly List<Component> components = new List<Component>();
		private readonly Transform transformComponent;
		// A template (Resources' prefabs): not found by Find, not updated, not destroyed by level loads, no Awake.
		internal readonly bool isPrefab;
		// Set on a root by DontDestroyOnLoad.
		internal bool keepOnLoad;

		public GameObject() : this("New Game Object", false)
		{
		}

		public GameObject(string _name) : this(_name, false)
		{
		}

		private GameObject(string _name, bool _prefab)
		{
			name = _name;
			isPrefab = _prefab;
			transformComponent = new Transform();
			transformComponent.owner = this;
			components.Add(transformComponent);
			if (!_prefab)
			{
				PlayerLoop.liveObjects.Add(this);
			}
		}

		// A GameObject that is not in the scene, to be filled with AddComponent and copied by Instantiate.
		internal static GameObject CreatePrefab(string _name)
		{
			return new GameObject(_name, true);
		}

		public Transform transform
		{
			get { return transformComponent; }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Camera camera
		{
			get { return GetComponent<Camera>(); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		// A MonoBehaviour's Awake is called before this returns.
		public Component AddComponent(Type _type)
		{
			Component component = CreateComponent(_type);
			if (component is MonoBehaviour)
			{
				((MonoBehaviour)component).CallAwake();
			}
			return component;
		}

		// The class is found by name in every loaded assembly, UnityEngine's included.
		public Component AddComponent(string _className)
		{
			Type type = FindComponentType(_className);
			if (type == null)
			{
				Debug.LogError("AddComponent: no component class named '" + _className + "'.");
				return null;
			}
			return AddComponent(type);
		}

		// Makes and attaches the component (no Awake); a live GameObject's MonoBehaviour joins the frame loop.
		internal Component CreateComponent(Type _type)
		{
			if (_type == null || !typeof(Component).IsAssignableFrom(_type) || _type.IsAbstract || _type == typeof(Transform))
			{
				Debug.LogError("AddComponent: cannot add a component of type " + _type + ".");
				return null;
			}
			Component component;
			try
			{
				component = (Component)Activator.CreateInstance(_type, true);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				PlayerLoop.LogException(e.InnerException);
				return null;
			}
			component.owner = this;
			components.Add(component);
			if (!isPrefab && component is MonoBehaviour)
			{
				((MonoBehaviour)component).BindMessages();
				PlayerLoop.behaviours.Add((MonoBehaviour)component);
			}
			return component;
		}

		// The first component of that type or of a subclass of it.
		public Component GetComponent(Type _type)
		{
			foreach (Component component in components)
			{
				if (_type.IsInstanceOfType(component))
				{
					return component;
				}
			}
			return null;
		}

		public Component GetComponent(string _type)
		{
			Type type = FindComponentType(_type);
			return type == null ? null : GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return GetComponent(typeof(T)) as T;
		}

		// The first live GameObject of that name.
		public static GameObject Find(string _name)
		{
			foreach (GameObject go in PlayerLoop.liveObjects)
			{
				if (!go.destroyed && go.name == _name)
				{
					return go;
				}
			}
			return null;
		}

		private static Type FindComponentType(string _className)
		{
			Type found;
			if (typesByName.TryGetValue(_className, out found))
			{
				return found;
			}
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(_className);
				if (type != null && typeof(Component).IsAssignableFrom(type))
				{
					found = type;
					break;
				}
			}
			if (found == null)
			{
				Type type = typeof(GameObject).Assembly.GetType("UnityEngine." + _className);
				if (type != null && typeof(Component).IsAssignableFrom(type))
				{
					found = type;
				}
			}
			if (found != null)
			{
				typesByName[_className] = found;
			}
			return found;
		}
	}
}
