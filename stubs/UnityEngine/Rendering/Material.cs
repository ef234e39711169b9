// Stand-in for UnityEngine.Material: keeps its shader, colour, main texture and that texture's offset and scale.
namespace UnityEngine
{
	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset = new Vector2(0f, 0f);
		public Vector2 mainTextureScale = new Vector2(1f, 1f);

		public Material(Shader _shader)
		{
			shader = _shader;
			if (_shader != null)
			{
				name = _shader.name;
			}
		}

		// The copy a renderer makes of a shared material.
		internal Material(Material _source)
		{
			shader = _source.shader;
			color = _source.color;
			mainTexture = _source.mainTexture;
			mainTextureOffset = _source.mainTextureOffset;
			mainTextureScale = _source.mainTextureScale;
			name = _source.name;
		}
	}
}
