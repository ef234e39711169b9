// Stand-in for UnityEngine.Font: a placeholder font that has every character, with its material and glyph texture.
// Its glyphs are boxes: as high as the pixel size its name ends in (as in "Arial 24"; 24 when none), half as wide.
namespace UnityEngine
{
	public sealed class Font : Object
	{
		private const float defaultPixelSize = 24f;

		public Material material;

		public Font()
		{
			material = new Material(Shader.Find("GUI/Text Shader"));
			material.mainTexture = new Texture2D(256, 256, TextureFormat.RGBA32, false);
		}

		public bool HasCharacter(char _c)
		{
			return true;
		}

		internal float PixelSize
		{
			get
			{
				string fontName = name ?? string.Empty;
				int start = fontName.Length;
				while (start > 0 && char.IsDigit(fontName[start - 1]))
				{
					start--;
				}
				int size;
				if (start < fontName.Length && int.TryParse(fontName.Substring(start), out size) && size > 0)
				{
					return size;
				}
				return defaultPixelSize;
			}
		}
	}
}
