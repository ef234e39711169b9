// Stand-in for UnityEngine.Application: level loads (done by PlayerLoop at the end of the frame through the host's
// scene setup), Quit (ends the host's loop) and OpenURL (logged: there is no browser).
namespace UnityEngine
{
	public sealed class Application
	{
		private static string levelName = "";

		public static string loadedLevelName
		{
			get { return levelName; }
			internal set { levelName = value; }
		}

		public static void LoadLevel(string _name)
		{
			PlayerLoop.pendingLevel = _name;
		}

		public static void LoadLevelAsync(string _name)
		{
			PlayerLoop.pendingLevel = _name;
		}

		public static void Quit()
		{
			PlayerLoop.quit = true;
		}

		public static void OpenURL(string _url)
		{
			Debug.Log("Application.OpenURL: " + _url);
		}
	}
}
