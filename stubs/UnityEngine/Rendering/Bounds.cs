// Stand-in for UnityEngine.Bounds: an axis-aligned box; the game reads only its size.
namespace UnityEngine
{
	public struct Bounds
	{
		private Vector3 boundsSize;

		internal Bounds(Vector3 _size)
		{
			boundsSize = _size;
		}

		public Vector3 size
		{
			get { return boundsSize; }
		}
	}
}
