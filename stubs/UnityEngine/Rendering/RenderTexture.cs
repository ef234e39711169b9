// Stand-in for UnityEngine.RenderTexture: a texture that cameras would draw into; it keeps its size (the depth buffer
// lives on a graphics card, so _depth is not kept); nothing is drawn.
namespace UnityEngine
{
	public sealed class RenderTexture : Texture
	{
		public RenderTexture(int _width, int _height, int _depth)
		{
			texWidth = _width;
			texHeight = _height;
		}

		// Unity frees the texture's video memory here; there is none.
		public void Release()
		{
		}
	}
}
