// Stand-in for UnityEngine.Transform: position, rotation and scale relative to a parent, with world values worked
// out through the parent chain (translate, rotate, scale as in Unity).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		private Vector3 localPos = new Vector3(0f, 0f, 0f);
		private Quaternion localRot = Quaternion.identity;
		private Vector3 localScl = new Vector3(1f, 1f, 1f);
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		internal Transform()
		{
		}

		public Vector3 localPosition
		{
			get { return localPos; }
			set { localPos = value; }
		}

		public Quaternion localRotation
		{
			get { return localRot; }
			set { localRot = value; }
		}

		public Vector3 localScale
		{
			get { return localScl; }
			set { localScl = value; }
		}

		public Vector3 position
		{
			get { return (object)parentTransform == null ? localPos : parentTransform.TransformPointInternal(localPos); }
			set { localPos = (object)parentTransform == null ? value : parentTransform.InverseTransformPointInternal(value); }
		}

		public Quaternion rotation
		{
			get { return (object)parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = (object)parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		// As in Unity, setting the parent keeps the world position, rotation and scale.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if ((object)value == (object)parentTransform)
				{
					return;
				}
				for (Transform t = value; (object)t != null; t = t.parentTransform)
				{
					if ((object)t == (object)this)
					{
						Debug.LogError("Transform.parent: " + name + " cannot become a child of itself or of its own child.");
						return;
					}
				}
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				Vector3 worldScale = LossyScale;
				AttachTo(value);
				position = worldPosition;
				rotation = worldRotation;
				if ((object)value == null)
				{
					localScl = worldScale;
				}
				else
				{
					Vector3 parentScale = value.LossyScale;
					localScl = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
				}
			}
		}

		// Unity 4's RotateAround(axis, angle): about an axis in world space, the angle in radians.
		public void RotateAround(Vector3 _axis, float _angle)
		{
			rotation = Quaternion.AngleAxis(_angle * (float)(180.0 / System.Math.PI), _axis.normalized) * rotation;
		}

		// About an axis in the transform's own space, the angle in radians.
		public void RotateAroundLocal(Vector3 _axis, float _angle)
		{
			localRot = localRot * Quaternion.AngleAxis(_angle * (float)(180.0 / System.Math.PI), _axis.normalized);
		}

		internal Transform Root
		{
			get { return (object)parentTransform == null ? this : parentTransform.Root; }
		}

		// The world scale as Unity's lossyScale gives it: the product of the local scales up the chain.
		internal Vector3 LossyScale
		{
			get { return (object)parentTransform == null ? localScl : Vector3.Scale(parentTransform.LossyScale, localScl); }
		}

		// Moves the transform under _parent (or to the root) keeping its local values.
		internal void AttachTo(Transform _parent)
		{
			if ((object)parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = _parent;
			if ((object)_parent != null)
			{
				_parent.children.Add(this);
			}
		}

		internal void SetLocal(Vector3 _position, Quaternion _rotation, Vector3 _scale)
		{
			localPos = _position;
			localRot = _rotation;
			localScl = _scale;
		}

		private Vector3 TransformPointInternal(Vector3 _point)
		{
			Vector3 p = localPos + localRot * Vector3.Scale(localScl, _point);
			return (object)parentTransform == null ? p : parentTransform.TransformPointInternal(p);
		}

		private Vector3 InverseTransformPointInternal(Vector3 _point)
		{
			Vector3 p = (object)parentTransform == null ? _point : parentTransform.InverseTransformPointInternal(_point);
			p = Quaternion.Inverse(localRot) * (p - localPos);
			return new Vector3(Divide(p.x, localScl.x), Divide(p.y, localScl.y), Divide(p.z, localScl.z));
		}

		// A zero scale has no inverse; Unity gives 0 there.
		private static float Divide(float _value, float _by)
		{
			return _by == 0f ? 0f : _value / _by;
		}
	}
}
