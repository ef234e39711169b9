// Stands in for UnityEngine.Quaternion: a rotation, with Unity's Euler order (Z, then X, then Y) in degrees.
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		internal Quaternion(float _x, float _y, float _z, float _w)
		{
			x = _x;
			y = _y;
			z = _z;
			w = _w;
		}

		internal static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		// Rotation of _angle degrees about _axis.
		public static Quaternion AngleAxis(float _angle, Vector3 _axis)
		{
			float mag = _axis.magnitude;
			if (mag < 1e-5f) return identity;
			double half = _angle * Mathf.Deg2Rad * 0.5;
			float s = (float)Math.Sin(half) / mag;
			return new Quaternion(_axis.x * s, _axis.y * s, _axis.z * s, (float)Math.Cos(half));
		}

		// Rotates z degrees about the z axis, then x about the x axis, then y about the y axis.
		internal static Quaternion Euler(float _x, float _y, float _z)
		{
			return AngleAxis(_y, new Vector3(0f, 1f, 0f)) * AngleAxis(_x, new Vector3(1f, 0f, 0f)) * AngleAxis(_z, new Vector3(0f, 0f, 1f));
		}

		public static Quaternion Euler(Vector3 _euler)
		{
			return Euler(_euler.x, _euler.y, _euler.z);
		}

		// The shortest rotation that turns _from's direction into _to's.
		public static Quaternion FromToRotation(Vector3 _from, Vector3 _to)
		{
			Vector3 f = _from.normalized;
			Vector3 t = _to.normalized;
			if (f.sqrMagnitude == 0f || t.sqrMagnitude == 0f) return identity;
			float d = Vector3.Dot(f, t);
			if (d >= 1f - 1e-6f) return identity;
			if (d <= -1f + 1e-6f)
			{
				// Opposite: half a turn about any axis at right angles to _from.
				Vector3 axis = Vector3.Cross(new Vector3(1f, 0f, 0f), f);
				if (axis.sqrMagnitude < 1e-6f) axis = Vector3.Cross(new Vector3(0f, 1f, 0f), f);
				return AngleAxis(180f, axis);
			}
			Vector3 c = Vector3.Cross(f, t);
			return Normalize(new Quaternion(c.x, c.y, c.z, 1f + d));
		}

		// The opposite rotation (the conjugate of a unit quaternion).
		internal static Quaternion Inverse(Quaternion _rotation)
		{
			return new Quaternion(-_rotation.x, -_rotation.y, -_rotation.z, _rotation.w);
		}

		static Quaternion Normalize(Quaternion _q)
		{
			float mag = (float)Math.Sqrt(_q.x * _q.x + _q.y * _q.y + _q.z * _q.z + _q.w * _q.w);
			if (mag < 1e-30f) return identity;
			return new Quaternion(_q.x / mag, _q.y / mag, _q.z / mag, _q.w / mag);
		}

		// Euler angles in degrees, each 0 to 360, such that Euler(eulerAngles) is this rotation.
		internal Vector3 eulerAngles
		{
			get
			{
				float m12 = 2f * (y * z - w * x);
				float ex, ey, ez;
				if (m12 < -0.999999f || m12 > 0.999999f)
				{
					// Looking straight up or down: the y and z turns share an axis, so z is taken as 0.
					ex = m12 < 0f ? (float)Math.PI * 0.5f : -(float)Math.PI * 0.5f;
					float m00 = 1f - 2f * (y * y + z * z);
					float m20 = 2f * (x * z - w * y);
					ey = (float)Math.Atan2(-m20, m00);
					ez = 0f;
				}
				else
				{
					ex = (float)Math.Asin(-m12);
					float m02 = 2f * (x * z + w * y);
					float m22 = 1f - 2f * (x * x + y * y);
					float m10 = 2f * (x * y + w * z);
					float m11 = 1f - 2f * (x * x + z * z);
					ey = (float)Math.Atan2(m02, m22);
					ez = (float)Math.Atan2(m10, m11);
				}
				return new Vector3(Wrap360(ex * Mathf.Rad2Deg), Wrap360(ey * Mathf.Rad2Deg), Wrap360(ez * Mathf.Rad2Deg));
			}
			set
			{
				this = Euler(value);
			}
		}

		static float Wrap360(float _angle)
		{
			float a = _angle % 360f;
			if (a < 0f) a += 360f;
			if (a >= 360f) a -= 360f;
			return a == 0f ? 0f : a;
		}

		public static Quaternion operator *(Quaternion _lhs, Quaternion _rhs)
		{
			return new Quaternion(
				_lhs.w * _rhs.x + _lhs.x * _rhs.w + _lhs.y * _rhs.z - _lhs.z * _rhs.y,
				_lhs.w * _rhs.y + _lhs.y * _rhs.w + _lhs.z * _rhs.x - _lhs.x * _rhs.z,
				_lhs.w * _rhs.z + _lhs.z * _rhs.w + _lhs.x * _rhs.y - _lhs.y * _rhs.x,
				_lhs.w * _rhs.w - _lhs.x * _rhs.x - _lhs.y * _rhs.y - _lhs.z * _rhs.z);
		}

		// Rotates the point _point by _rotation.
		public static Vector3 operator *(Quaternion _rotation, Vector3 _point)
		{
			Vector3 u = new Vector3(_rotation.x, _rotation.y, _rotation.z);
			Vector3 t = Vector3.Cross(u, _point) * 2f;
			return _point + t * _rotation.w + Vector3.Cross(u, t);
		}
	}
}
