// Stand-in for UnityEngine.KeyCode: the keys the game names, with Unity's values.
namespace UnityEngine
{
	public enum KeyCode
	{
		Backspace = 8,
		Tab = 9,
		Return = 13,
		Space = 32,
		RightArrow = 275,
		LeftArrow = 276,
		RightShift = 303,
		LeftShift = 304,
		RightControl = 305,
		LeftControl = 306
	}
}
