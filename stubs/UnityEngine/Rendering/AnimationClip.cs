// Stand-in for UnityEngine.AnimationClip: a named clip with a length in seconds (a blank placeholder clip has none).
namespace UnityEngine
{
	public sealed class AnimationClip : Object
	{
		internal float length { get; set; }
	}
}
