// Stand-in for UnityEngine.Collider, BoxCollider and MeshCollider: markers on a game object (no physics here);
// a MeshCollider keeps its mesh.
namespace UnityEngine
{
	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
	}
}
