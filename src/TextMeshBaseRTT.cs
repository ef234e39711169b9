/*
 * Renders text once into a RenderTexture and shows it on a sprite, so the laid-out text objects do
 * not stay in the scene. A TextMeshBase held as stapleParent does the layout. Setting Text lays
 * the string out on it, sizes a new texture from its height and renders it through the render
 * camera. The staple is then hidden and destroyed, and the next assignment recreates it. Height
 * acts as a maximum visible height, and SetTextScroll slides the UV window when the texture is
 * taller. Sizes are snapped to a grid of 30 texels per world unit.
 */
using System.Linq;
using UnityEngine;

public class TextMeshBaseRTT : DDGameObjectRTT {
  /// <summary>
  /// Cap on the visible height, written by the Height setter; the inherited height field holds the
  /// full laid-out text height.
  /// </summary>
  protected float maxHeight;
  protected string text;
  protected Font font;
  /// <summary>
  /// Set once stapleParent has been destroyed after a render, so the next Text assignment creates a
  /// fresh staple with the same default colour.
  /// </summary>
  protected bool stapleDestroyed;
  /// <summary>
  /// Scroll offset in texture pixels from the top, accumulated by SetTextScroll.
  /// </summary>
  protected int currentScroll;
  
  protected TextMeshBaseRTT()
  {

  }
  
  public string Text
  {
    get
    {
      return text;
    }
    set
    {
      text = value;
      if (stapleDestroyed) {
        Color keptColor = ((TextMeshBase)stapleParent).defaultColor;
        stapleParent = TextMeshBase.CreateNew(font);
        ((TextMeshBase)stapleParent).defaultColor = keptColor;
        stapleDestroyed = false;
      }
      ((TextMeshBase)stapleParent).Text = value;
      // The full text height is recorded before SetupRenderObjects sizes the texture from it.
      this.height = stapleParent.Height;
      SetupRenderObjects(-1);
      Render(RenderManager.GetRenderCamera());
      stapleParent.Visible = false;
      stapleParent.Destroy();
      stapleDestroyed = true;
      RenderManager.RemoveFromRenderList(this);
      // Passing 0 keeps the current offset but re-clamps it to the new texture height and
      // recomputes the UV window.
      SetTextScroll(0);
    }
  }
  
  public override float Height
  {
    get
    {
      // The visible height is the laid-out height capped by maxHeight; the setter changes only the
      // cap.
      return Mathf.Min(height, maxHeight);
    }
    set
    {
      maxHeight = value;
    }
  }

  public override float Width
  {
    get
    {
      if (stapleParent != null) {
        return stapleParent.Width;
      }
      else {
        return this.mySprite.Width;
      }
    }
    set
    {
      // Setting Width re-lays out the staple's text at that width.
      stapleParent.Width = value;
    }
  }

  public Font Font
  {
    get
    {
      return ((TextMeshBase)stapleParent).Font;
    } 
  }
  
  public Color DefaultColor
  {
    get
    {
      return ((TextMeshBase)stapleParent).defaultColor;
    }
    set
    {
      ((TextMeshBase)stapleParent).defaultColor = value;
    }
  }

  public static TextMeshBaseRTT CreateNew()
  {
    return CreateNew("fonts/Arial 24");
  }
  
  public static TextMeshBaseRTT CreateNew(string _fontPath)
  {
    return CreateNew((Font)Resources.Load(_fontPath));
  }
  
  public static TextMeshBaseRTT CreateNew(Font _font)
  {
    GameObject textObject = new GameObject();
    TextMeshBaseRTT myMesh = (TextMeshBaseRTT)textObject.AddComponent(typeof(TextMeshBaseRTT));
    // The staple gets placeholder text so it has a measurable mesh before the first
    // SetupRenderObjects.
    myMesh.stapleParent = (TextMeshBase.CreateNew(_font));
    ((TextMeshBase)myMesh.stapleParent).Text = "none";
    myMesh.font = _font;
    // 800 is the initial layout width and 600 the initial maximum visible height.
    myMesh.Width = 800;
    myMesh.Height = 600;
    myMesh.name = "TextMeshBaseRTT";  
    myMesh.SetupRenderObjects(-1);
    myMesh.stapleDestroyed = false;
    return myMesh;    
  }  

	protected override void SetupDDGameObject()
	{
    this.Visible = true;
	}
  
	public override void Destroy()
	{
		if (myTexture != null) {
			myTexture.Release();
		}
		base.Destroy();
	}
	
	protected override void SetupRenderObjects(int _renderIndex)
	{
		if (mySprite != null)
		{
			mySprite.Destroy();
			mySprite = null;
			if (myTexture != null)
			{
				myTexture.Release();
			}
			myTexture = null;
		}
    float texelSize = (1f/30f);
    // Width is floored to whole texels and forced to an odd count, then two texels of padding are
    // added. For example, a width of 2 units is 60 texels, becomes 59, and then 61 with padding.
    float normalisedWidth = Mathf.Floor(this.Width / texelSize);
    if (((int)normalisedWidth) % 2 == 0)
    {
      normalisedWidth -= 1;
    }
    normalisedWidth *= texelSize;
    normalisedWidth += (texelSize * 2f);
    
    // The texture height follows the full staple height, while the sprite uses the capped Height,
    // so the sprite may show only part of the texture.
    float normalisedHeight = Mathf.Floor((this.stapleParent.Height) / texelSize);
    normalisedHeight *= texelSize;
    normalisedHeight += (texelSize * 2f);
    
    float normalisedMaxHeight = Mathf.Floor((this.Height / texelSize));
    normalisedMaxHeight *= texelSize;
    normalisedMaxHeight += (texelSize * 2f);      
		// Dimensions are converted back to pixels at 30 per unit and kept at least 1.
		myTexture = new RenderTexture(Mathf.Max(Mathf.FloorToInt(normalisedWidth * 30), 1), Mathf.Max(Mathf.FloorToInt(normalisedHeight * 30), 1), 
                                  0);
		myTexture.filterMode = FilterMode.Point;
		mySprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(normalisedWidth, normalisedMaxHeight, false);
		mySprite.renderer.material.mainTexture = myTexture;
		mySprite.renderer.material.color = new Color(1f, 1f, 1f, 1f);
		mySprite.transform.parent = this.transform;
		mySprite.transform.localPosition = new Vector3(0, 0, 0);
    if (_renderIndex >= 0)
    {
      RenderManager.AddToRenderList(this, _renderIndex);
    }
    else
    {
      RenderManager.AddToRenderList(this);
    }
	}
  
  /// <summary>
  /// Takes a relative pixel offset; the total is clamped between 0 and the texture height minus the
  /// visible height.
  /// </summary>
  public void SetTextScroll(int _scrolledPixels)
  {
    this.currentScroll += _scrolledPixels;
    currentScroll = Mathf.Max(0, currentScroll);
    currentScroll = Mathf.Min((this.myTexture.height - (int)(Height * 30)), currentScroll);
    // The UV window is changed only when the texture is taller than the visible height plus two padding
    // pixels.
    if (this.myTexture.height > ((Height * 30f) + 2))
    {
      float texHeight = this.myTexture.height;
      float spriteHeight = ((Height * 30f) + 2);
      this.mySprite.renderer.material.mainTextureScale = new Vector2((float)1, (spriteHeight / texHeight));
      // Texture v runs upward, so the window is placed from the top: the offset is 1 minus the
      // scrolled fraction minus the visible fraction. Example: a 120-pixel texture with Height 2
      // (62 visible pixels) and scroll 0 gives a scale of about 0.517 and an offset of about
      // 0.483, showing the top rows.
      this.mySprite.renderer.material.mainTextureOffset = new Vector2(0, (1f - ((float)currentScroll / texHeight)) - (spriteHeight / texHeight));
    }
  }
  
	public override void Render(Camera _myCamera)
	{
    float texelSize = (1f/30f);
    ((TextMeshBase)stapleParent).NormalisePosition();
    float normalisedHeight = Mathf.Floor(stapleParent.Height / texelSize);
    normalisedHeight *= texelSize;
    normalisedHeight += (texelSize * 2f);
    float normalisedWidth = Mathf.Floor(this.Width / texelSize);
    normalisedWidth *= texelSize;
    normalisedWidth += (texelSize * 2f);
    _myCamera.orthographic = true;
    // The orthographic size is half the view height, so the camera sees exactly the padded staple
    // height, and the aspect ratio supplies the padded width.
    _myCamera.orthographicSize = normalisedHeight / 2f;
    _myCamera.aspect = normalisedWidth / normalisedHeight;
    
    // The text extends right and down from the staple's position, so the camera centre is offset
    // by half the size on each axis and then snapped to the texel grid.
    float posX = stapleParent.transform.position.x + (normalisedWidth / 2);
    float posY = stapleParent.transform.position.y - (normalisedHeight / 2);
    
    posX = Mathf.Floor(posX / texelSize);
    posX *= texelSize;
    posY = Mathf.Floor(posY / texelSize);
    posY *= texelSize;    
    
    _myCamera.gameObject.transform.position = new Vector3(posX, posY, -10);
    _myCamera.targetTexture = myTexture;
    Shader textShader = Shader.Find("Custom/GUI/Text Shader RTT");
    _myCamera.RenderWithShader(textShader, "");
  }
  
  public void NormalisePosition()
  {
    float texelSize = (1f/30f);
    float normaliseX = Mathf.Floor(transform.position.x / texelSize);
    normaliseX *= texelSize;
    float normaliseY = Mathf.Floor(transform.position.y / texelSize);
    normaliseY *= texelSize;
    this.transform.position = new Vector3(normaliseX, normaliseY, this.transform.position.z);
  }
  
  public void SetColor(Color _newColor)
  {
    // Tints the displayed sprite rather than re-rendering the text.
    this.mySprite.SetColor(_newColor);
  }
}
