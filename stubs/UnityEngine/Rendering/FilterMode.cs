// Stand-in for UnityEngine.FilterMode: the modes the game names, with Unity's values.
namespace UnityEngine
{
	public enum FilterMode
	{
		Point = 0,
		Bilinear = 1
	}
}
