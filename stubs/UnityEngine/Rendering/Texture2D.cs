// Stand-in for UnityEngine.Texture2D: a size and its pixels, kept in memory (made on first use, clear until set).
namespace UnityEngine
{
	public sealed class Texture2D : Texture
	{
		private bool hasMipmaps;
		private Color[] pixels;

		public Texture2D(int _width, int _height, TextureFormat _format, bool _mipmap)
		{
			texWidth = _width;
			texHeight = _height;
			hasMipmaps = _mipmap;
		}

		// A full chain halves the larger side down to one pixel, as in Unity.
		public int mipmapCount
		{
			get
			{
				if (!hasMipmaps)
				{
					return 1;
				}
				int count = 1;
				for (int side = System.Math.Max(texWidth, texHeight); side > 1; side /= 2)
				{
					count++;
				}
				return count;
			}
		}

		// Row by row from the bottom-left of the block, as in Unity.
		public Color[] GetPixels(int _x, int _y, int _blockWidth, int _blockHeight)
		{
			Color[] block = new Color[_blockWidth * _blockHeight];
			if (pixels == null)
			{
				return block;
			}
			for (int row = 0; row < _blockHeight; row++)
			{
				System.Array.Copy(pixels, (_y + row) * texWidth + _x, block, row * _blockWidth, _blockWidth);
			}
			return block;
		}

		public void SetPixels(int _x, int _y, int _blockWidth, int _blockHeight, Color[] _colors)
		{
			if (pixels == null)
			{
				pixels = new Color[texWidth * texHeight];
			}
			for (int row = 0; row < _blockHeight; row++)
			{
				System.Array.Copy(_colors, row * _blockWidth, pixels, (_y + row) * texWidth + _x, _blockWidth);
			}
		}

		// Unity uploads the pixels to the graphics card here; there is none, the pixels are already kept.
		public void Apply()
		{
		}
	}
}
