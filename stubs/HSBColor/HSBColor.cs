// Stand-in for the outside HSBColor helper: a hue/saturation/brightness colour (all 0..1, hue wraps) with alpha.
using System;
using UnityEngine;

public struct HSBColor
{
	public float h;
	public float s;
	public float b;
	public float a;

	private HSBColor(float _h, float _s, float _b, float _a)
	{
		h = _h;
		s = _s;
		b = _b;
		a = _a;
	}

	public static HSBColor FromColor(Color _color)
	{
		float max = Math.Max(_color.r, Math.Max(_color.g, _color.b));
		float min = Math.Min(_color.r, Math.Min(_color.g, _color.b));
		float delta = max - min;

		float hue = 0f;
		if(delta > 0f)
		{
			if(max == _color.r) { hue = (_color.g - _color.b) / delta; }
			else if(max == _color.g) { hue = 2f + (_color.b - _color.r) / delta; }
			else { hue = 4f + (_color.r - _color.g) / delta; }

			hue /= 6f;
			if(hue < 0f) { hue += 1f; }
		}

		float sat = max > 0f ? delta / max : 0f;

		return new HSBColor(hue, sat, max, _color.a);
	}

	public Color ToColor()
	{
		// The hue wraps, so a shifted hue outside 0..1 still maps onto the colour wheel.
		float hue = h - (float)Math.Floor(h);
		float sat = Math.Clamp(s, 0f, 1f);
		float bri = Math.Clamp(b, 0f, 1f);

		if(sat <= 0f)
		{
			return new Color(bri, bri, bri, a);
		}

		float sector = hue * 6f;
		int i = (int)Math.Floor(sector) % 6;
		float f = sector - (float)Math.Floor(sector);
		float p = bri * (1f - sat);
		float q = bri * (1f - sat * f);
		float t = bri * (1f - sat * (1f - f));

		switch(i)
		{
		case 0: return new Color(bri, t, p, a);
		case 1: return new Color(q, bri, p, a);
		case 2: return new Color(p, bri, t, a);
		case 3: return new Color(p, q, bri, a);
		case 4: return new Color(t, p, bri, a);
		default: return new Color(bri, p, q, a);
		}
	}
}
