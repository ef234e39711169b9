/*
 * Sprite that resizes by scaling its transform and draws a texture region on its mesh, with
 * materials supplied by SpriteLoader. When texture anchoring is on, setting Width recomputes the
 * four UVs from uvOffsets, so the texture span grows with the scale instead of stretching.
 */
using UnityEngine;
using System;

public class SpriteBase : DDGameObject
{
	public float textureWidth = 0;
	public float textureHeight = 0;
	/// <summary>
	/// Local x scale captured by SetTextureAnchor; CalculateNewUVs divides the current x scale by
	/// it.
	/// </summary>
	public float anchorScale = 0.0f;
    /// <summary>
    /// Source rectangle in texture pixels: x and z are the horizontal edges and y and w the
    /// vertical ones, divided by textureWidth and textureHeight to get UVs.
    /// </summary>
    public Vector4 uvOffsets = new Vector4(0, 0, 0, 0);
    protected bool anchorTexture = false;
    protected bool anchorLeft = false;

    public override float Width
    {
        get { return renderer.bounds.size.x; }
        set
        {
            transform.localScale = new Vector3(value, transform.localScale.y, transform.localScale.z);
            if (anchorTexture)
            {
                CalculateNewUVs();
            }
        }
    }

    public override float Height
    {
        get { return renderer.bounds.size.y; }
        set { transform.localScale = new Vector3(transform.localScale.x, value, transform.localScale.z); }
    }

    public override void Awake()
    {
        SetupDDGameObject();
    }

	public override void Destroy()
	{
		MeshFilter mf = (MeshFilter)GetComponent("MeshFilter");
		if (mf != null)
		{
			// The filter's shared mesh is destroyed along with the sprite, before the base
			// teardown.
			UnityEngine.Object.Destroy(mf.sharedMesh);
		}
		base.Destroy();
	}

    public virtual void SetTexture(string _textureName)
    {
        if (renderer != null)
		{
            renderer.material = SpriteLoader.GetSpriteLoader().GetMaterial(_textureName, 0.0f);
		}
    }   

    public virtual void SetTexture(Texture _texture)
    {
        if (renderer != null)
        {
            Debug.Log("Setting sprite textures this way is probably shit now...");
        }
    }

    public virtual void SetColor(Color _color)
    {
        if (renderer != null)
        {
            // Replaces the material with one SpriteLoader derives from the current shared material
            // and the colour.
            renderer.material = SpriteLoader.GetSpriteLoader().GetMaterialWithColor(renderer.sharedMaterial, _color);
        }
    }

    //array must be 4 uvs long.  
    public virtual void SetUVs(Vector2[] _uvData)
    {
        // Arrays not exactly four long are ignored. Writing to sharedMesh changes every filter
        // that uses the same mesh.
        if (_uvData.Length != 4)
        { return; }

        MeshFilter mf = (MeshFilter)GetComponent("MeshFilter");
        if (mf != null)
        {
            mf.sharedMesh.uv  = _uvData;
        }
    }

    public virtual void SetTextureAnchor( bool _anchored, bool _anchorLeft)
    {
        anchorTexture = _anchored;
        anchorLeft = _anchorLeft;
        if (anchorTexture)
        {
            // The scale at this moment becomes the reference at which uvOffsets maps exactly.
            anchorScale = transform.localScale.x;
        }
    }

    protected virtual void CalculateNewUVs()
    {
        // Example: anchorScale 2, new x scale 3, uvOffsets.x 10, z 50 and textureWidth 100 give a
        // span of 40*1.5 = 60. Left-anchored u then runs 0.1 to 0.7, and right-anchored u runs
        // -0.1 to 0.5.
        float texture_scale = transform.localScale.x / anchorScale;
        float texture_width = uvOffsets.z - uvOffsets.x;
        texture_width *= texture_scale;

        if (anchorLeft)
        {
            // Corner order is (left,y), (right,y), (left,w), (right,w), and the right-anchored
            // branch uses the same order.
            Vector2[] uv_data = new Vector2[4]; 
            uv_data[0] = new Vector2(uvOffsets.x / textureWidth, uvOffsets.y / textureHeight);
            uv_data[1] = new Vector2((uvOffsets.x + texture_width) / textureWidth, uvOffsets.y / textureHeight);
            uv_data[2] = new Vector2(uvOffsets.x / textureWidth, uvOffsets.w / textureHeight);
            uv_data[3] = new Vector2((uvOffsets.x + texture_width) / textureWidth, uvOffsets.w / textureHeight);
            SetUVs(uv_data);
        }
        else
        {
            Vector2[] uv_data = new Vector2[4];
            uv_data[0] = new Vector2((uvOffsets.z - texture_width) / textureWidth, uvOffsets.y / textureHeight);
            uv_data[1] = new Vector2((uvOffsets.z) / textureWidth, uvOffsets.y / textureHeight);
            uv_data[2] = new Vector2((uvOffsets.z - texture_width) / textureWidth, uvOffsets.w / textureHeight);
            uv_data[3] = new Vector2((uvOffsets.z) / textureWidth, uvOffsets.w / textureHeight);
            SetUVs(uv_data);
        }
    }
}
