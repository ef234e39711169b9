/*
 * A text label component wrapping a Unity TextMesh, which lays out wrapped and colour-marked text
 * by spawning child TextMeshBase objects. Setting Text clears the existing children and picks one
 * layout. Strings wider than Width or containing a newline become wrapped lines, strings with
 * '!#...#!' markup become coloured runs, and anything else is drawn as plain text on this mesh.
 * When children exist, Width and Height measure their combined span. CreateNew builds instances
 * and attaches the TextMesh before any non-null text is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TextMeshBase: DDGameObject {
  protected string text;
  protected TextMesh mesh;
  /// <summary>
  /// Scale applied to each label's transform; layout offsets are multiplied by its inverse to turn
  /// world measurements into the parent's local units.
  /// </summary>
  protected float magicScale = (1f/3f);
  public Color defaultColor = Color.white;
  
  protected TextMeshBase()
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
      name = "TextMeshBase_" + value;
      text = value;
      if (text != null)
      {
        // Children from the previous layout are destroyed first, so re-setting Text (as the Width
        // and TextMesh setters do) rebuilds the layout rather than duplicating it.
        foreach (DDGameObject child in GetChildren.ToArray()) {
          child.Destroy();
        }
        // Wrapping takes priority over colour markup; each wrapped line is assigned through its
        // child's Text, so markup inside a line is handled by that child's own ColorText.
        if (TextManager.getTextManager().StringWidth(text, this.Font) > base.Width || (text.Contains("\n")))
        {
          // This mesh is blanked so only the children draw.
          mesh.text = string.Empty;
          WrapText();          
        }
        else if (text.Contains("!#"))
        {
          mesh.text = string.Empty;
          ColorText();
        }
        else
        {
          mesh.text = text;
        }
      }
    }
  }
  
  public TextMesh TextMesh
  {
    get
    {
      return mesh;
    }
    set
    {
      mesh = value;
      this.Text = this.text;
    }
  }
  
  public override float Height
  {
      get
      {
        // With children, height runs from the highest child's y down to the lowest child's bottom
        // (y minus its height); otherwise it is this mesh's rendered bounds.
        if (GetChildren.Count > 0) {
          float maxY = ((TextMeshBase)GetChildren[0]).transform.position.y;
          float minY = ((TextMeshBase)GetChildren[0]).transform.position.y;
          foreach (TextMeshBase child in GetChildren) {
            if (child.transform.position.y > maxY)
            {
              maxY = child.transform.position.y;
            }
            if ((child.transform.position.y - child.Height) <= minY)
            {
              minY = child.transform.position.y - child.Height;
            }            
          }                
          return maxY - minY;
        }
        else{
          return this.mesh.renderer.bounds.size.y;
        }
      }
      set
      {
        base.Height = value;
      }
  }

  public override float Width
  {
      get
      {
        if (GetChildren.Count > 0) {
          float maxPos = ((TextMeshBase)GetChildren[0]).transform.position.x;
          float minPos = ((TextMeshBase)GetChildren[0]).transform.position.x;
          foreach (TextMeshBase child in GetChildren) {
            if ((child.transform.position.x + child.Width) > maxPos)
            {
              maxPos = child.transform.position.x + child.Width;
            }
            if (child.transform.position.x <= minPos)
            {
              minPos = child.transform.position.x;
            }            
          }                
          return maxPos - minPos;
        }
        else{
          return this.mesh.renderer.bounds.size.x;
        }
      }
      set
      {
        base.Width = value;
        // Re-applying the text re-runs wrapping against the new width.
        Text = text;
      }
  }
  
  public Font Font
  {
    get
    {
      return mesh.font;
    }
  }
  
  public Color DefaultColor
  {
    get
    {
      return defaultColor;
    }
    set
    {
      defaultColor = value;
      // The new colour is applied to the material immediately.
      mesh.renderer.material.color = this.defaultColor;
    }
  }
  
  public static TextMeshBase CreateNew()
  {
    return CreateNew("fonts/Arial 24");
  }
  
  public static TextMeshBase CreateNew(string _fontPath)
  {
    return CreateNew(TextManager.getTextManager().GetFont(_fontPath));
  }
    
  public static TextMeshBase CreateNew(Font _font)
  {
    GameObject newObj = new GameObject();
    TextMeshBase newTextBase = (TextMeshBase)newObj.AddComponent(typeof(TextMeshBase));
    // Width is set before the TextMesh exists; this works only because text is still null, so the
    // re-applied Text never touches the mesh.
    newTextBase.Width = 15;
    TextMesh newMesh = (TextMesh)newObj.AddComponent(typeof(TextMesh));
    newMesh.font = _font;
    // Point filtering on the font's texture keeps glyph pixels unsmoothed.
    newMesh.font.material.mainTexture.filterMode = FilterMode.Point;
    // Assigning through the property re-applies the current text to the new mesh.
    newTextBase.TextMesh = newMesh;
    
    newObj.AddComponent(typeof(MeshRenderer));
    newObj.renderer.material = newMesh.font.material;
    newTextBase.transform.localScale = new Vector3(newTextBase.magicScale, newTextBase.magicScale, 1);
    newTextBase.name = "TextMeshBase";
    return newTextBase;    
  }
  
  public void WrapText()
  {
    TextMeshBase lastMesh = null;
    foreach (string subString in TextManager.getTextManager().GetWrappedStrings(text, base.Width, Font))
    {
      TextMeshBase newMesh = CreateNew(Font);
      newMesh.DefaultColor = DefaultColor;
      newMesh.Width = base.Width;
      newMesh.Text = subString;
      AddChild(newMesh);
      newMesh.transform.localPosition = Vector3.zero;
      if (lastMesh != null)
      {
        // Lines stack downward from the first, each placed below the previous one by that line's
        // height, scaled by 1/magicScale into the parent's local units.
        newMesh.transform.localPosition = lastMesh.transform.localPosition + new Vector3(0, -(lastMesh.Height * (1f/magicScale)), 0);
      }
      lastMesh = newMesh;      
    }
  }
  
  public void ColorText()
  {
    string temp = this.text.ToString();
    TextMeshBase lastMesh = null;
    while (temp.Length > 0)
    {
      Color newCol = DefaultColor;
      // Markup has the form '!#r,g,b,a#!text'. When the remaining string starts with an opening
      // tag, the colour between '!#' and '#!' is parsed and the tag removed, and the text up to
      // the next '!#' becomes one child. Example: '!#1,0,0,1#!Hi !#0,1,0,1#!you' yields the
      // children 'Hi ' and 'you' with the two parsed colours.
      if (temp.IndexOf("!#") == 0)
      {
        Color tempCol = TextManager.getTextManager().ParseColor(temp.Substring(2, temp.IndexOf("#!") - 2));
        temp = temp.Substring(temp.IndexOf("#!") + 2);
        newCol = tempCol;
      }
      
      TextMeshBase newMesh = CreateNew(this.TextMesh.font);
      newMesh.Width = base.Width;
      newMesh.DefaultColor = DefaultColor;
      if (temp.Contains("!#"))
      {
        newMesh.Text = temp.Substring(0, temp.IndexOf("!#"));
        temp = temp.Substring(temp.IndexOf("!#"));
      }
      else
      {
        newMesh.Text = temp.ToString();
        temp = string.Empty;
      }
      AddChild(newMesh);
      // Plain white, whether parsed or the default, is replaced by this label's defaultColor.
      if (newCol == Color.white)
      {
        newCol = this.defaultColor;
      }
      newMesh.renderer.material.color = newCol;
      newMesh.transform.localPosition = Vector3.zero;
      if (lastMesh != null)
      {
        // Runs are laid left to right. Offsets accumulate because each run starts from the
        // previous run's local position plus that run's string width.
        newMesh.transform.localPosition = lastMesh.transform.localPosition + new Vector3(
          TextManager.getTextManager().StringWidth(lastMesh.text, lastMesh.Font) * (1f / magicScale)
          , 0, 0);
      }
      lastMesh = newMesh;
    }
  }
  
  public static string StripColorCodes(string _startString)
  {
    // Each pass removes from the first '!#' through the first '#!' inclusive, e.g. '!#1,0,0,1#!Hi'
    // becomes 'Hi', and it repeats until no '!#' remains.
    string actualString = new string(_startString.ToCharArray());
      while (actualString.Contains("!#"))
      {
        int start = actualString.IndexOf("!#");
        int end = actualString.IndexOf("#!");
        actualString = actualString.Remove(start, (end + 2 - start));
      }  
      return actualString;
  }
  
	public override void Destroy()
	{		
    // The material and TextMesh are destroyed explicitly before the base teardown.
    Destroy(this.mesh.renderer.material);
    Destroy(this.mesh);
		base.Destroy();
	}
  
  public void NormalisePosition()
  {
    // Snaps the world position down to a multiple of 1/30 on x and y and keeps z. For example, x =
    // 0.05 becomes about 0.0333 and x = -0.01 becomes about -0.0333.
    float texelSize = (1f/30f);
    float normaliseX = Mathf.Floor(transform.position.x / texelSize);
    normaliseX *= texelSize;
    float normaliseY = Mathf.Floor(transform.position.y / texelSize);
    normaliseY *= texelSize;
    this.transform.position = new Vector3(normaliseX, normaliseY, this.transform.position.z);
  }
}
