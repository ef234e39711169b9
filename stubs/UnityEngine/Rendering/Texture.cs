// Stand-in for UnityEngine.Texture: a size and the sampling settings set on it.
namespace UnityEngine
{
	public class Texture : Object
	{
		protected int texWidth;
		protected int texHeight;

		public FilterMode filterMode = FilterMode.Bilinear;
		public float mipMapBias;

		public int width
		{
			get { return texWidth; }
		}

		public int height
		{
			get { return texHeight; }
		}
	}
}
