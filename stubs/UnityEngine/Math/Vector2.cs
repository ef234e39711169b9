// Stands in for UnityEngine.Vector2: a 2D vector with Unity's maths.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float _x, float _y)
		{
			x = _x;
			y = _y;
		}

		public static Vector2 up { get { return new Vector2(0f, 1f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

		public static float Distance(Vector2 _a, Vector2 _b)
		{
			return (_a - _b).magnitude;
		}

		// Unsigned angle between the two directions, in degrees (0 to 180); 0 if either is zero.
		public static float Angle(Vector2 _from, Vector2 _to)
		{
			float lengths = _from.magnitude * _to.magnitude;
			if (lengths < 1e-10f) return 0f;
			float cos = (_from.x * _to.x + _from.y * _to.y) / lengths;
			if (cos < -1f) cos = -1f;
			if (cos > 1f) cos = 1f;
			return (float)Math.Acos(cos) * Mathf.Rad2Deg;
		}

		public static Vector2 operator +(Vector2 _a, Vector2 _b) { return new Vector2(_a.x + _b.x, _a.y + _b.y); }
		public static Vector2 operator -(Vector2 _a, Vector2 _b) { return new Vector2(_a.x - _b.x, _a.y - _b.y); }

		// Drops z.
		public static implicit operator Vector2(Vector3 _v) { return new Vector2(_v.x, _v.y); }
	}
}
