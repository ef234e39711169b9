// Stand-in for UnityEngine.AudioListener: the master volume, kept (nothing is heard).
namespace UnityEngine
{
	public sealed class AudioListener : Behaviour
	{
		private static float masterVolume = 1f;

		public static float volume
		{
			get { return masterVolume; }
			set { masterVolume = value; }
		}
	}
}
