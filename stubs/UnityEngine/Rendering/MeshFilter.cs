// Stand-in for UnityEngine.MeshFilter: holds the mesh of its game object.
namespace UnityEngine
{
	public sealed class MeshFilter : Component
	{
		private Mesh filterMesh;

		// As in Unity, reading mesh from a filter without one gives it a new empty mesh.
		public Mesh mesh
		{
			get
			{
				if (filterMesh == null)
				{
					filterMesh = new Mesh();
				}
				return filterMesh;
			}
			set { filterMesh = value; }
		}

		public Mesh sharedMesh
		{
			get { return filterMesh; }
			set { filterMesh = value; }
		}
	}
}
