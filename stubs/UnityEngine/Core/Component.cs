// Stand-in for UnityEngine.Component and UnityEngine.Behaviour: a part of a GameObject, with Unity's shortcuts to
// the GameObject's other components.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public Renderer renderer
		{
			get { return owner.renderer; }
		}

		public Camera camera
		{
			get { return owner.camera; }
		}

		public Animation animation
		{
			get { return owner.animation; }
		}

		public Collider collider
		{
			get { return owner.GetComponent<Collider>(); }
		}

		// A component's name is its GameObject's.
		internal override string GetName()
		{
			return owner.name;
		}

		internal override void SetName(string _name)
		{
			owner.name = _name;
		}

		public Component GetComponent(Type _type)
		{
			return owner.GetComponent(_type);
		}

		public Component GetComponent(string _type)
		{
			return owner.GetComponent(_type);
		}

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		// A disabled MonoBehaviour gets no Start, Update, LateUpdate or OnGUI.
		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; }
		}
	}
}
