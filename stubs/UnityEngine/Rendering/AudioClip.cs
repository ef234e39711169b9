// Stand-in for UnityEngine.AudioClip: a sound with a length in seconds (a blank placeholder clip has none).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; internal set; }
	}
}
