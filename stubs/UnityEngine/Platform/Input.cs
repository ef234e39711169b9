// Stand-in for UnityEngine.Input: no input device here, so no key or button is ever down.
namespace UnityEngine
{
	/// <summary>
	/// Every query gives a fixed value, so an unknown key or axis name gives false or 0 where Unity
	/// throws.
	/// </summary>
	public sealed class Input
	{
		public static bool anyKey
		{
			get { return false; }
		}

		public static bool anyKeyDown
		{
			get { return false; }
		}

		public static string inputString
		{
			get { return ""; }
		}

		public static Vector3 mousePosition
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static bool GetKey(KeyCode _key)
		{
			return false;
		}

		public static bool GetKeyDown(KeyCode _key)
		{
			return false;
		}

		public static bool GetKeyDown(string _name)
		{
			return false;
		}

		public static bool GetKeyUp(KeyCode _key)
		{
			return false;
		}

		public static bool GetMouseButton(int _button)
		{
			return false;
		}

		public static bool GetMouseButtonDown(int _button)
		{
			return false;
		}

		public static bool GetMouseButtonUp(int _button)
		{
			return false;
		}

		public static float GetAxis(string _axisName)
		{
			return 0f;
		}
	}
}
