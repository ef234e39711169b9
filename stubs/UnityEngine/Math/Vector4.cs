// Stands in for UnityEngine.Vector4: a 4D vector (the game uses it for sprite rectangles).
namespace UnityEngine
{
	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float _x, float _y, float _z, float _w)
		{
			x = _x;
			y = _y;
			z = _z;
			w = _w;
		}

		public Vector4(float _x, float _y, float _z)
		{
			x = _x;
			y = _y;
			z = _z;
			w = 0f;
		}

		// Drops w.
		public static implicit operator Vector3(Vector4 _v) { return new Vector3(_v.x, _v.y, _v.z); }
	}
}
