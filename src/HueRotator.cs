/*
 * Returns a new RGBA32 texture, without mipmaps, whose pixels are the source pixels with each hue
 * offset by _hueShift through an HSB round trip. The source texture is not modified.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;


/// <summary>
///  Shifts the hue of every pixel of a texture. 
/// </summary>
public class HueRotator {

    protected HueRotator()
    {
    }

	public static Texture2D ShiftTextureHue( Texture2D origTex, float _hueShift )
	{
		Texture2D newTex = new Texture2D( origTex.width, origTex.height, TextureFormat.RGBA32, false );
		
		// The source texture must be CPU-readable for GetPixels to succeed.
		Color[] colors = origTex.GetPixels( 0, 0, origTex.width, origTex.height );
		for( int i = 0; i < colors.Length; i++ )
		{
			HSBColor newColor = HSBColor.FromColor( colors[i] );
			newColor.h += _hueShift;
			colors[i] = newColor.ToColor();
		}
		
		newTex.SetPixels( 0, 0, origTex.width, origTex.height, colors );
		// Apply uploads the changed pixels so the new texture can be rendered.
		newTex.Apply();
		
		return newTex;
	}
}
