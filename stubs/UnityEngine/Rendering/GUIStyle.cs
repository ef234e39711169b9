// Stand-in for UnityEngine.GUIStyle and GUIStyleState: the look of a GUI control, kept (nothing is drawn).
namespace UnityEngine
{
	public sealed class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public sealed class GUIStyleState
	{
		public Color textColor;
	}
}
