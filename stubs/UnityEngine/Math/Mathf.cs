// Stands in for UnityEngine.Mathf: float maths helpers.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Float helpers compute in double through System.Math and cast the result back to float, while
	/// Min, Max and Clamp work by plain comparison, as Unity's do.
	/// </summary>
	public struct Mathf
	{
		public const float PI = (float)Math.PI;
		internal const float Deg2Rad = PI / 180f;
		internal const float Rad2Deg = 180f / PI;

		public static float Abs(float _f) { return Math.Abs(_f); }
		public static int Abs(int _value) { return Math.Abs(_value); }

		public static float Min(float _a, float _b) { return _a < _b ? _a : _b; }
		public static int Min(int _a, int _b) { return _a < _b ? _a : _b; }

		// Smallest of the values; 0 when there are none.
		public static int Min(params int[] _values)
		{
			if (_values.Length == 0) return 0;
			int m = _values[0];
			for (int i = 1; i < _values.Length; i++)
				if (_values[i] < m) m = _values[i];
			return m;
		}

		public static float Max(float _a, float _b) { return _a > _b ? _a : _b; }
		public static int Max(int _a, int _b) { return _a > _b ? _a : _b; }
		public static int Clamp(int _value, int _min, int _max) { return _value < _min ? _min : (_value > _max ? _max : _value); }

		public static float Floor(float _f) { return (float)Math.Floor(_f); }
		public static int FloorToInt(float _f) { return (int)Math.Floor(_f); }
		public static int CeilToInt(float _f) { return (int)Math.Ceiling(_f); }

		// Halves go to the even number, as Unity's.
		public static float Round(float _f) { return (float)Math.Round(_f); }

		public static float Sqrt(float _f) { return (float)Math.Sqrt(_f); }
		public static float Cos(float _f) { return (float)Math.Cos(_f); }

		// _t is clamped to 0..1.
		public static float Lerp(float _a, float _b, float _t)
		{
			if (_t < 0f) _t = 0f;
			else if (_t > 1f) _t = 1f;
			return _a + (_b - _a) * _t;
		}
	}
}
