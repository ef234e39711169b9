// Stand-in for UnityEngine.MeshRenderer: the renderer of a mesh or a TextMesh (all its state is in Renderer).
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
