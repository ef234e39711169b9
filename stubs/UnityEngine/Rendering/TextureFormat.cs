// Stand-in for UnityEngine.TextureFormat: the format the game names, with Unity's value.
namespace UnityEngine
{
	public enum TextureFormat
	{
		RGBA32 = 4
	}
}
