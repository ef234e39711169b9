// Stand-in for UnityEngine.GUI: immediate-mode controls as a user who neither types nor clicks sees them; nothing is
// drawn. Fields give back the text they are passed, buttons are never pressed.
namespace UnityEngine
{
	public sealed class GUI
	{
		public static void Label(Rect _position, string _text)
		{
		}

		public static void Label(Rect _position, string _text, GUIStyle _style)
		{
		}

		public static string TextField(Rect _position, string _text)
		{
			return _text;
		}

		public static string PasswordField(Rect _position, string _password, char _maskChar)
		{
			return _password;
		}

		public static bool Button(Rect _position, string _text)
		{
			return false;
		}
	}
}
