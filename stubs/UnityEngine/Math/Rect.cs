// Stands in for UnityEngine.Rect: a screen rectangle (position and size).
namespace UnityEngine
{
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float _left, float _top, float _width, float _height)
		{
			x = _left;
			y = _top;
			width = _width;
			height = _height;
		}
	}
}
