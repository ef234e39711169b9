// Stands in for UnityEngine.Random: one seeded random sequence for the whole game.
using System;

namespace UnityEngine
{
	public sealed class Random
	{
		static int seedValue = Environment.TickCount;
		static System.Random generator = new System.Random(seedValue);

		// Setting the seed restarts the sequence, so the same seed gives the same numbers.
		public static int seed
		{
			get { return seedValue; }
			set
			{
				seedValue = value;
				generator = new System.Random(value);
			}
		}

		// 0 to 1, both included.
		public static float value
		{
			get { return generator.NextInt64(0, (1L << 24) + 1) / (float)(1 << 24); }
		}

		// _min to _max, both included.
		public static float Range(float _min, float _max)
		{
			return _min + (_max - _min) * value;
		}

		// _min included, _max excluded; _min when they are equal; (_max, _min] when _max is below _min.
		public static int Range(int _min, int _max)
		{
			if (_min < _max) return _min + (int)generator.NextInt64(0, (long)_max - _min);
			if (_min > _max) return _min - (int)generator.NextInt64(0, (long)_min - _max);
			return _min;
		}

		// The old names of Range.
		public static float RandomRange(float _min, float _max) { return Range(_min, _max); }
		public static int RandomRange(int _min, int _max) { return Range(_min, _max); }
	}
}
