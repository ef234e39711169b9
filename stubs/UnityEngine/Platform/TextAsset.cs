// Stand-in for UnityEngine.TextAsset: a text file loaded from Resources/.
namespace UnityEngine
{
	public class TextAsset : Object
	{
		private string textData;

		internal TextAsset(string _name, string _text)
		{
			name = _name;
			textData = _text;
		}

		public string text
		{
			get { return textData; }
		}
	}
}
