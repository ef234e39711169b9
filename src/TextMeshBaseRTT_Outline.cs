/*
 * Draws text with an outline by laying out the original on the staple and surrounding it with
 * eight copies in outlineColor at one-texel offsets. The combined result is then rendered to
 * texture as in the base class. The Text setter hides rather than overrides the base one, so it
 * runs only when called through this type. OutlineColor is read when Text is assigned, and
 * CreateNew stores the initial colour.
 */
using UnityEngine;
using System.Globalization;

public class TextMeshBaseRTT_Outline : TextMeshBaseRTT {
  
  protected Color outlineColor = Color.black;
  
  public TextMeshBaseRTT_Outline()
  {

  }
  
  /// <summary>
  /// A change takes effect on the next Text assignment, where the copies are built.
  /// </summary>
  public Color OutlineColor
  {
    get
    {
      return outlineColor;
    }
    set
    {
      outlineColor = value;
    }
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
      if (stapleParent == null)
      {
        Color keptColor = ((TextMeshBase)stapleParent).defaultColor;
        stapleParent = TextMeshBase.CreateNew(font);
        ((TextMeshBase)stapleParent).defaultColor = keptColor;
      }
      ((TextMeshBase)stapleParent).Text = value;
      ((TextMeshBase)stapleParent).NormalisePosition();      
    
      // The staple has just been snapped to the texel grid, and copies are positioned from it.
      // Stripping markup leaves only the outline colour prefix on each copy.
      string strippedString = TextMeshBase.StripColorCodes(value);
      float texelSize = (1f/30f);
      float[] posX = new float[3] {-texelSize, 0, texelSize};
      for (int x = 0; x < 3; x++)
      {
        for (int y = 0; y < 3; y++)
        {
          // The centre of the 3x3 grid is skipped, leaving eight copies offset by -1, 0 or +1
          // texel on each axis, each 0.2 lower in z than the staple.
          if (!((x == 1) && (y == 1)))
          {
            TextMeshBase newMesh = TextMeshBase.CreateNew(this.font);
            // Colour components are written with invariant float formatting and read back by
            // ParseColor.
            newMesh.Text = "!#" + this.outlineColor.r.ToString(CultureInfo.InvariantCulture) + "," + this.outlineColor.g.ToString(CultureInfo.InvariantCulture) + "," + this.outlineColor.b.ToString(CultureInfo.InvariantCulture) + 
            "," + this.outlineColor.a.ToString(CultureInfo.InvariantCulture) + "#!" + strippedString;
            this.stapleParent.AddChild(newMesh);
            newMesh.transform.position = stapleParent.transform.position + new Vector3(posX[x], posX[y], -0.2f);
          }
        }
      }
      
      // Measured after the copies are added, so they count towards the rendered height.
      this.height = stapleParent.Height;
      SetupRenderObjects(-1);
      Render(RenderManager.GetRenderCamera());
      stapleParent.Visible = false;
      stapleParent.Destroy();
      RenderManager.RemoveFromRenderList(this);
      SetTextScroll(0);
    }
  }
  
  public static TextMeshBaseRTT_Outline CreateNew(Color _outlineColor)
  {
    return CreateNew("fonts/Arial 24", _outlineColor);
  }
  
  public static TextMeshBaseRTT_Outline CreateNew(string _fontPath, Color _outlineColor)
  {
    return CreateNew((Font)Resources.Load(_fontPath), _outlineColor);
  }
  
  public static TextMeshBaseRTT_Outline CreateNew(Font _font, Color _outlineColor)
  {    
    GameObject textObject = new GameObject();
    TextMeshBaseRTT_Outline myMesh = (TextMeshBaseRTT_Outline)textObject.AddComponent(typeof(TextMeshBaseRTT_Outline));
    myMesh.stapleParent = (TextMeshBase.CreateNew(_font));
    ((TextMeshBase)myMesh.stapleParent).Text = "none";
    myMesh.font = _font;
    myMesh.Width = 800;
    myMesh.Height = 600;
    myMesh.outlineColor = _outlineColor;  
    myMesh.name = "TextMeshBaseRTT_Outline";
    myMesh.SetupRenderObjects(-1);
    return myMesh;    
  }  
}
