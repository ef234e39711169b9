// Stand-in for UnityEngine.Mesh: keeps the arrays set on it; like Unity, each get and set copies the array.
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		private Vector3[] meshVertices = new Vector3[0];
		private Vector3[] meshNormals = new Vector3[0];
		private Vector2[] meshUv = new Vector2[0];
		private int[] meshTriangles = new int[0];

		public Vector3[] vertices
		{
			get { return (Vector3[])meshVertices.Clone(); }
			set { meshVertices = (Vector3[])value.Clone(); }
		}

		public Vector3[] normals
		{
			get { return (Vector3[])meshNormals.Clone(); }
			set { meshNormals = (Vector3[])value.Clone(); }
		}

		public Vector2[] uv
		{
			get { return (Vector2[])meshUv.Clone(); }
			set { meshUv = (Vector2[])value.Clone(); }
		}

		public int[] triangles
		{
			get { return (int[])meshTriangles.Clone(); }
			set { meshTriangles = (int[])value.Clone(); }
		}

		// The vertices without a copy, for the renderer's bounds.
		internal Vector3[] VertexData
		{
			get { return meshVertices; }
		}
	}
}
