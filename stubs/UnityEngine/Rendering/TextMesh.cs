// Stand-in for UnityEngine.TextMesh: keeps its text and font. Its box is laid out as Unity's default TextMesh
// (upper-left anchor, character size 1): one font pixel is 0.1 local units, one line per '\n'.
namespace UnityEngine
{
	public sealed class TextMesh : Component
	{
		private const float unitsPerFontPixel = 0.1f;

		public string text = string.Empty;
		public Font font;

		// The local box of the text; false when there is no text to show.
		internal bool LocalBox(out Vector3 _min, out Vector3 _max)
		{
			_min = new Vector3(0f, 0f, 0f);
			_max = new Vector3(0f, 0f, 0f);
			if (font == null || string.IsNullOrEmpty(text))
			{
				return false;
			}
			string[] lines = text.Split('\n');
			int longest = 0;
			foreach (string line in lines)
			{
				longest = System.Math.Max(longest, line.Length);
			}
			float lineHeight = font.PixelSize * unitsPerFontPixel;
			_min = new Vector3(0f, -lineHeight * lines.Length, 0f);
			_max = new Vector3(longest * lineHeight * 0.5f, 0f, 0f);
			return true;
		}
	}
}
