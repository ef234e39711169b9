// Stands in for UnityEngine.Color: an RGBA colour of floats 0 to 1.
namespace UnityEngine
{
	/// <summary>
	/// == allows a tiny RGBA distance, but Equals and GetHashCode use exact floats, so two colours
	/// that are == can still be different dictionary keys.
	/// </summary>
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float _r, float _g, float _b, float _a)
		{
			r = _r;
			g = _g;
			b = _b;
			a = _a;
		}

		public Color(float _r, float _g, float _b)
		{
			r = _r;
			g = _g;
			b = _b;
			a = 1f;
		}

		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
		public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
		public static Color yellow { get { return new Color(1f, 0.92f, 0.016f, 1f); } }
		public static Color cyan { get { return new Color(0f, 1f, 1f, 1f); } }
		public static Color magenta { get { return new Color(1f, 0f, 1f, 1f); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }

		// Equal when the RGBA distance is below Unity's epsilon (as Unity compares them as Vector4).
		public static bool operator ==(Color _lhs, Color _rhs)
		{
			float dr = _lhs.r - _rhs.r, dg = _lhs.g - _rhs.g, db = _lhs.b - _rhs.b, da = _lhs.a - _rhs.a;
			return dr * dr + dg * dg + db * db + da * da < 1e-5f * 1e-5f;
		}

		public static bool operator !=(Color _lhs, Color _rhs)
		{
			return !(_lhs == _rhs);
		}

		public override bool Equals(object _other)
		{
			if (!(_other is Color)) return false;
			Color c = (Color)_other;
			return r.Equals(c.r) && g.Equals(c.g) && b.Equals(c.b) && a.Equals(c.a);
		}

		public override int GetHashCode()
		{
			return r.GetHashCode() ^ (g.GetHashCode() << 2) ^ (b.GetHashCode() >> 2) ^ (a.GetHashCode() >> 1);
		}
	}
}
