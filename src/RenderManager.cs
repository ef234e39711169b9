/*
 * Shares one disabled orthographic camera among render-to-texture objects kept in a static list,
 * and gives each one a horizontal offset from its index in that list. Adding, inserting or
 * removing an entry re-runs ReorderRenderObjects so every entry receives its new offset. Each
 * Update renders every listed object with the shared camera, then chooses by screen height whether
 * to draw the whole scene into an 800x600 texture shown on a screen-sized sprite. The list,
 * cameras and sprite are static, so they are shared by every instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class RenderManager: MonoBehaviour
{
	private bool setupComplete;
	private static List<DDGameObjectRTT> renderList = new List<DDGameObjectRTT>();
	private static float startingDist = 100;
	private static float seperatorDist = 30;
    private static GameObject fullSceneCamera;
    private static GameObject mainCamera;

    private static GameObject renderCamera;

    private static SpriteBase fullSceneSprite;
    private static RenderTexture fullSceneTexture;
    private static bool renderEntireScene = false;

	/// <summary>
	/// Duplicates are ignored, so an object holds at most one slot.
	/// </summary>
	public static void AddToRenderList( DDGameObjectRTT _newRenderObject )
	{
		if( !renderList.Contains( _newRenderObject ) )
		{
			renderList.Add( _newRenderObject );
			ReorderRenderObjects();
		}
	}

	/// <summary>
	/// Inserts at the given position and shifts later entries, which then get new offsets.
	/// </summary>
	public static void AddToRenderList( DDGameObjectRTT _newRenderObject, int _renderIndex )
	{
		if( !renderList.Contains( _newRenderObject ) )
		{
			renderList.Insert( _renderIndex, _newRenderObject );
			ReorderRenderObjects();
		}
	}

	public static void RemoveFromRenderList( DDGameObjectRTT _removeRenderObject )
	{
		if( renderList.Contains( _removeRenderObject ) )
		{
			renderList.Remove( _removeRenderObject );
			ReorderRenderObjects();
		}
	}

	public static int GetRenderIndex (DDGameObjectRTT _renderObject)
	{
		if (renderList.Contains(_renderObject))
			return renderList.IndexOf(_renderObject);
		else
			return -1;
	}

	public static Camera GetRenderCamera()
	{
		return renderCamera.camera;
	}

	private static void ReorderRenderObjects()
	{
		foreach( DDGameObjectRTT renderObject in renderList )
		{
			if( renderObject != null )
				renderObject.ReorderRenderStaplePos( GetRenderXOffset( renderObject ) );
		}
	}

    /// <summary>
    /// Registers the object if it is missing, so asking for an offset also claims a slot. Index 2
    /// gives 100 + 30 × 2 = 160. The call inside ReorderRenderObjects finds the object already
    /// listed, so it does not reorder again.
    /// </summary>
    public static float GetRenderXOffset( DDGameObjectRTT _renderObject )
    {
        AddToRenderList(_renderObject);
        int objectIndex = renderList.IndexOf( _renderObject );
        return startingDist + seperatorDist * objectIndex;
    }

    public void SetupFullSceneRender()
    {
        // An instance flag, so the cameras and sprite are built only on this instance's first
        // call.
        if (!setupComplete)
        {
            fullSceneCamera = new GameObject();
            fullSceneCamera.AddComponent(typeof(Camera));
            fullSceneCamera.camera.orthographic = true;
            fullSceneCamera.camera.orthographicSize = 10f;
            fullSceneCamera.camera.backgroundColor = new Color(0f, 0f, 0f, 1f);

            // 800x600 with a 24-bit depth buffer, filtered bilinearly when drawn on the sprite.
            fullSceneTexture = new RenderTexture(800, 600, 24);
            fullSceneTexture.filterMode = FilterMode.Bilinear;

            fullSceneCamera.transform.position = NormalisePixels(new Vector3(13.33f, 10.033334f, -20));
            fullSceneCamera.camera.aspect = 4f / 3f;
            fullSceneCamera.camera.targetTexture = fullSceneTexture;

            fullSceneSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(SpriteLoader.CameraWidth, SpriteLoader.CameraHeight, true);
            fullSceneSprite.renderer.material.mainTexture = fullSceneTexture;
            fullSceneSprite.renderer.material.color = new Color(1, 1, 1, 1);
            fullSceneSprite.transform.position = new Vector3(-0.033333335f, 0f, -18);
            fullSceneSprite.name = "FullSceneSprite";
            // Both start disabled; the full-scene camera is rendered only by the explicit Render
            // call in Update.
            fullSceneSprite.renderer.enabled = false;

            fullSceneCamera.camera.enabled = false;

            // Depends on a scene object named "Main Camera", which also gets MainCameraAttach.
            mainCamera = GameObject.Find("Main Camera");
            mainCamera.AddComponent(typeof(MainCameraAttach));

            mainCamera.transform.position = NormalisePixels(new Vector3(13.333333f, 10f, -20));

            setupComplete = true;
        }
    }

	/// <summary>
	/// Snaps to a 1/30 unit grid and then truncates to two decimals. For example, 13.33 gives a
	/// floor of 399 steps, so 13.3; after +0.01 and truncating, the result is 13.31.
	/// </summary>
	protected Vector3 NormalisePixels(Vector3 value)
	{
		float PIXEL_WIDTH = 1f/30f;
		
		float x = Mathf.Floor (value.x / PIXEL_WIDTH);
		x *= PIXEL_WIDTH;
		// The +0.01 is added before truncating, so the result lies just above the snapped value,
		// by at most 0.01; for example 13.2666 becomes 13.27.
		x = (int)(((x + 0.01f) * 100f)) / 100f;
		
		float y = Mathf.Floor (value.y / PIXEL_WIDTH);
		y *= PIXEL_WIDTH;
		y = (int)(((y + 0.01f) * 100f)) / 100f;
		
		return new Vector3(x, y, value.z);
	}

    /// <summary>
    /// Update reassigns the flag from the screen height each frame, so a value set here lasts only
    /// until the next Update.
    /// </summary>
    public static void SetFullSceneRender(bool _renderToTexture)
	{
        renderEntireScene = _renderToTexture;    
	}

    public static bool GetFullSceneRender()
    {
        return renderEntireScene;
    }

    public void Awake()
    {
        renderCamera = new GameObject();
        renderCamera.AddComponent(typeof(Camera));
        renderCamera.camera.orthographic = true;
        // Fully transparent background and a 50-unit far plane; disabled so it renders only
        // through the objects' Render calls.
        renderCamera.camera.backgroundColor = new Color(0f, 0f, 0f, 0f);
        renderCamera.camera.farClipPlane = 50f;
        renderCamera.camera.enabled = false;

        SetupFullSceneRender();
    }

	public void Update()
	{
        // A screen exactly 600 pixels high is drawn directly; any other height goes through the
        // full-scene texture.
        if (Screen.height == 600)
            renderEntireScene = false;
        else
            renderEntireScene = true;

        foreach (DDGameObjectRTT renderObject in renderList)
        {
            renderObject.Render(renderCamera.camera);
        }
        if (renderEntireScene)
        {
            // The sprite is hidden while the full-scene camera renders, so the texture does not
            // include the sprite that displays it, and it is shown again afterwards.
            fullSceneSprite.renderer.enabled = false;
            fullSceneCamera.camera.Render();
            fullSceneSprite.renderer.enabled = true;
        }
        else
        {
            fullSceneSprite.renderer.enabled = false;
        }
	}
}
