/*
 * A TextMeshBaseRTT whose Text setter adds eight copies of the text around the original before
 * rendering to texture. The copies are stripped of colour markup, coloured with outlineColor and
 * placed at one-texel offsets. This setter hides the base one rather than overriding it, so
 * assigning Text through a TextMeshBaseRTT reference runs the plain base setter. CreateNew mirrors
 * the base factory and also stores the colour.
 */
using UnityEngine;
using System.Globalization;

public class TextMeshBaseRTT_DropShadow : TextMeshBaseRTT {
  protected Color outlineColor = Color.black;
  
  public TextMeshBaseRTT_DropShadow()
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
      if (stapleParent == null)
      {
        Color keptColor = ((TextMeshBase)stapleParent).defaultColor;
        stapleParent = TextMeshBase.CreateNew(font);
        ((TextMeshBase)stapleParent).defaultColor = keptColor;
      }
      ((TextMeshBase)stapleParent).Text = value;
      ((TextMeshBase)stapleParent).NormalisePosition();
      // The staple was snapped to the texel grid just above, so copies placed relative to it land
      // on whole texels.
      float texelSize = (1f/30f);
    
      // Markup is stripped so the copies carry only the outline colour prefix.
      string strippedString = TextMeshBase.StripColorCodes(value);
      float[] posX = new float[3] {-texelSize, 0, texelSize};
      // The 3x3 loop skips the centre cell, giving eight offsets of -1, 0 or +1 texel on each
      // axis, each 0.2 lower in z than the staple.
      for (int x = 0; x < 3; x++)
      {
        for (int y = 0; y < 3; y++)
        {
          if (!((x == 1) && (y == 1)))
          {
            TextMeshBase newMesh = TextMeshBase.CreateNew(this.font);
            newMesh.Text = "!#" + this.outlineColor.r.ToString(CultureInfo.InvariantCulture) + "," + this.outlineColor.g.ToString(CultureInfo.InvariantCulture) + "," + this.outlineColor.b.ToString(CultureInfo.InvariantCulture) + 
          "," + this.outlineColor.a.ToString(CultureInfo.InvariantCulture) + "#!" + strippedString;
            this.stapleParent.AddChild(newMesh);
            newMesh.transform.position = stapleParent.transform.position + new Vector3(posX[x], posX[y], -0.2f);
          }
        }
      }
      
      // Height is read after the copies are added, so they count towards the rendered height.
      this.height = stapleParent.Height;
      SetupRenderObjects(-1);
      Render(RenderManager.GetRenderCamera());
      stapleParent.Visible = false;
      stapleParent.Destroy();
      RenderManager.RemoveFromRenderList(this);
      SetTextScroll(0);
    }
  }
  
  public static TextMeshBaseRTT_DropShadow CreateNew(Color _outlineColor)
  {
    return CreateNew("fonts/Arial 24", _outlineColor);
  }
  
  public static TextMeshBaseRTT_DropShadow CreateNew(string _fontPath, Color _outlineColor)
  {
    return CreateNew((Font)Resources.Load(_fontPath), _outlineColor);
  }
  
  public static TextMeshBaseRTT_DropShadow CreateNew(Font _font, Color _outlineColor)
  {    
    GameObject textObject = new GameObject();
    TextMeshBaseRTT_DropShadow myMesh = (TextMeshBaseRTT_DropShadow)textObject.AddComponent(typeof(TextMeshBaseRTT_DropShadow));
    myMesh.stapleParent = (TextMeshBase.CreateNew(_font));
    ((TextMeshBase)myMesh.stapleParent).Text = "none";
    myMesh.font = _font;
    myMesh.Width = 800;
    myMesh.Height = 600;
    myMesh.outlineColor = _outlineColor;  
    myMesh.name = "TextMeshBaseRTT_DropShadow";
    myMesh.SetupRenderObjects(-1);
    return myMesh;
  }  
}
