// Stands in for UnityEngine.Vector3: a 3D vector with Unity's maths.
using System;

namespace UnityEngine
{
	/// <summary>
	/// normalized gives zero for any length at or below 1e-5 instead of dividing, so a caller can
	/// test sqrMagnitude against 0 to catch a degenerate direction, as FromToRotation does.
	/// </summary>
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float _x, float _y, float _z)
		{
			x = _x;
			y = _y;
			z = _z;
		}

		public Vector3(float _x, float _y)
		{
			x = _x;
			y = _y;
			z = 0f;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
		public static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }
		internal static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		internal float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		// Unit length, or zero for a (near) zero vector.
		internal Vector3 normalized
		{
			get
			{
				float mag = magnitude;
				return mag > 1e-5f ? this / mag : zero;
			}
		}

		internal static float Dot(Vector3 _lhs, Vector3 _rhs)
		{
			return _lhs.x * _rhs.x + _lhs.y * _rhs.y + _lhs.z * _rhs.z;
		}

		internal static Vector3 Cross(Vector3 _lhs, Vector3 _rhs)
		{
			return new Vector3(_lhs.y * _rhs.z - _lhs.z * _rhs.y, _lhs.z * _rhs.x - _lhs.x * _rhs.z, _lhs.x * _rhs.y - _lhs.y * _rhs.x);
		}

		// Component-wise product.
		internal static Vector3 Scale(Vector3 _a, Vector3 _b)
		{
			return new Vector3(_a.x * _b.x, _a.y * _b.y, _a.z * _b.z);
		}

		public static Vector3 operator +(Vector3 _a, Vector3 _b) { return new Vector3(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z); }
		public static Vector3 operator -(Vector3 _a, Vector3 _b) { return new Vector3(_a.x - _b.x, _a.y - _b.y, _a.z - _b.z); }
		public static Vector3 operator *(Vector3 _a, float _d) { return new Vector3(_a.x * _d, _a.y * _d, _a.z * _d); }
		public static Vector3 operator *(float _d, Vector3 _a) { return new Vector3(_a.x * _d, _a.y * _d, _a.z * _d); }
		public static Vector3 operator /(Vector3 _a, float _d) { return new Vector3(_a.x / _d, _a.y / _d, _a.z / _d); }
	}
}
