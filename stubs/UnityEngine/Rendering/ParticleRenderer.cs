// Stand-in for UnityEngine.ParticleRenderer (legacy particles): keeps its material (Renderer) and its texture-sheet
// settings; nothing is drawn.
namespace UnityEngine
{
	public sealed class ParticleRenderer : Renderer
	{
		public int uvAnimationXTile = 1;
		public int uvAnimationYTile = 1;
		public float uvAnimationCycles = 1f;
	}
}
