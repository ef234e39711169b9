// Stand-in for UnityEngine.Time: game time, advanced by the step the host gives each frame (PlayerLoop.Frame).
namespace UnityEngine
{
	public sealed class Time
	{
		public static float deltaTime
		{
			get { return PlayerLoop.deltaTime; }
		}

		public static float time
		{
			get { return (float)PlayerLoop.time; }
		}

		public static float timeSinceLevelLoad
		{
			get { return (float)(PlayerLoop.time - PlayerLoop.levelLoadTime); }
		}
	}
}
