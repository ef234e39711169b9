// Stand-in for UnityEngine.Renderer: keeps its material and enabled flag; draws nothing. Its world bounds come from
// what the renderer shows: the text of a TextMesh or the mesh of a MeshFilter on the same game object.
namespace UnityEngine
{
	public class Renderer : Component
	{
		private Material shared;
		private Material instance;

		public bool enabled = true;

		public Material sharedMaterial
		{
			get { return shared; }
			set { shared = value; }
		}

		// As in Unity, reading material makes this renderer its own copy of the shared material once, so changes to it
		// touch this renderer only; a renderer with no material gets a new default one.
		public Material material
		{
			get
			{
				if (shared == null)
				{
					shared = new Material(Shader.Find("Diffuse"));
					instance = shared;
				}
				else if (shared != instance)
				{
					instance = new Material(shared);
					instance.name = shared.name + " (Instance)";
					shared = instance;
				}
				return shared;
			}
			set { shared = value; }
		}

		public Bounds bounds
		{
			get
			{
				Vector3 min;
				Vector3 max;
				if (!LocalBox(out min, out max))
				{
					return new Bounds(new Vector3(0f, 0f, 0f));
				}
				Vector3 worldMin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
				Vector3 worldMax = new Vector3(float.MinValue, float.MinValue, float.MinValue);
				for (int i = 0; i < 8; i++)
				{
					Vector3 corner = new Vector3((i & 1) == 0 ? min.x : max.x, (i & 2) == 0 ? min.y : max.y, (i & 4) == 0 ? min.z : max.z);
					Vector3 p = LocalToWorld(corner);
					worldMin = new Vector3(System.Math.Min(worldMin.x, p.x), System.Math.Min(worldMin.y, p.y), System.Math.Min(worldMin.z, p.z));
					worldMax = new Vector3(System.Math.Max(worldMax.x, p.x), System.Math.Max(worldMax.y, p.y), System.Math.Max(worldMax.z, p.z));
				}
				return new Bounds(new Vector3(worldMax.x - worldMin.x, worldMax.y - worldMin.y, worldMax.z - worldMin.z));
			}
		}

		// The local box of what this renderer shows; false when it shows nothing.
		private bool LocalBox(out Vector3 _min, out Vector3 _max)
		{
			_min = new Vector3(0f, 0f, 0f);
			_max = new Vector3(0f, 0f, 0f);
			if (gameObject == null)
			{
				return false;
			}
			TextMesh textMesh = gameObject.GetComponent(typeof(TextMesh)) as TextMesh;
			if (textMesh != null)
			{
				return textMesh.LocalBox(out _min, out _max);
			}
			MeshFilter filter = gameObject.GetComponent(typeof(MeshFilter)) as MeshFilter;
			if (filter == null || filter.sharedMesh == null || filter.sharedMesh.VertexData.Length == 0)
			{
				return false;
			}
			Vector3[] verts = filter.sharedMesh.VertexData;
			_min = verts[0];
			_max = verts[0];
			foreach (Vector3 v in verts)
			{
				_min = new Vector3(System.Math.Min(_min.x, v.x), System.Math.Min(_min.y, v.y), System.Math.Min(_min.z, v.z));
				_max = new Vector3(System.Math.Max(_max.x, v.x), System.Math.Max(_max.y, v.y), System.Math.Max(_max.z, v.z));
			}
			return true;
		}

		// Scale, rotation and position of this transform and then of each parent, as Unity's TransformPoint.
		private Vector3 LocalToWorld(Vector3 _point)
		{
			Transform t = transform;
			while (t != null)
			{
				Vector3 s = t.localScale;
				_point = new Vector3(_point.x * s.x, _point.y * s.y, _point.z * s.z);
				_point = t.localRotation * _point;
				_point = _point + t.localPosition;
				t = t.parent;
			}
			return _point;
		}
	}
}
