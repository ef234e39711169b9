// Stand-in for UnityEngine.Screen: an 800x600 window with no display behind it; SetResolution keeps what it is given.
namespace UnityEngine
{
	public struct Resolution
	{
		public int width;
		public int height;
	}

	public sealed class Screen
	{
		private static int screenWidth = 800;
		private static int screenHeight = 600;

		public static bool fullScreen { get; set; }

		public static int width
		{
			get { return screenWidth; }
		}

		public static int height
		{
			get { return screenHeight; }
		}

		// No desktop here: the current resolution is the window's own.
		public static Resolution currentResolution
		{
			get
			{
				Resolution res = new Resolution();
				res.width = screenWidth;
				res.height = screenHeight;
				return res;
			}
		}

		public static void SetResolution(int _width, int _height, bool _fullscreen)
		{
			screenWidth = _width;
			screenHeight = _height;
			fullScreen = _fullscreen;
		}
	}
}
