/*
 * Builds a paper-styled text button with normal, hover, pressed and disabled frames, a shadow kept
 * visible behind them, and a centred text label. CreateNew picks the large or small sheet by size,
 * folds the variation into range and sets up every sprite before placing the text. The shifted
 * flag, set by MouseOver and MouseUp and cleared by MouseDown and LookEnabled, decides whether
 * SwitchOutSprite and PositionText offset the frame and text by shiftVector. Setting Width or
 * Height rebuilds the current frame as a bordered sprite from normalTexture.
 */
using UnityEngine;

public class PaperTextButton : ButtonBase {
	
	protected string text;
	protected TextMeshBase textMesh;
	
	/// <summary>
	/// True while the frame and text should sit up and left by shiftVector.
	/// </summary>
	protected bool shifted;
	
	protected int variation;
	/// <summary>
	/// CreateNew wraps larger variation values into 0 to numVariations-1.
	/// </summary>
	protected int numVariations=3;
	
	protected Vector3 shiftVector=new Vector3(-0.05f, 0.05f, 0);
	
	public string Text {
		get {return text;}
		set {
			text=value;
			if (textMesh != null) {
				textMesh.Text=text;
				
			}
			
			PositionText();
			
			// Reassigning ButtonEnabled reapplies the enabled or disabled look, which also sets
			// the text colour.
			ButtonEnabled=ButtonEnabled;
		}
	}
	
	public override float Width
	{
		get { return base.Width; }
		set 
        {
        	base.Width=value;
            // Only when the normal frame was showing is the rebuilt sprite made normalSprite and
            // given a collider and ButtonAttach for mouse hits.
            bool wasNormal=currentSprite==normalSprite;
            currentSprite.Destroy();
			currentSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite (normalTexture, new Vector4 (0, 0, 50, 50), value, Height, 10, 10, true);
			AddChild(currentSprite);
			currentSprite.transform.localPosition=new Vector3(0, 0, 0);
			if (wasNormal) {
				normalSprite=currentSprite;
				ButtonAttach ba=(ButtonAttach) currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
				currentSprite.gameObject.AddComponent(typeof(BoxCollider));
				ba.Button=this;
			}
			
			PositionText();
        }
	}
	
	public override float Height
	{
		get { return base.Height; }
		set 
        {
        	base.Height=value;
            // Same rebuild as Width, using the current Width and the new height.
            bool wasNormal=currentSprite==normalSprite;
            currentSprite.Destroy();
			currentSprite = SpriteLoader.GetSpriteLoader ().CreateBorderedSprite (normalTexture, new Vector4 (0, 0, 50, 50), Width, value, 10, 10, true);
			AddChild(currentSprite);
			currentSprite.transform.localPosition=new Vector3(0, 0, 0);
			if (wasNormal) {
				normalSprite=currentSprite;
				ButtonAttach ba=(ButtonAttach) currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
				currentSprite.gameObject.AddComponent(typeof(BoxCollider));
				ba.Button=this;
			}
			
			PositionText();
        }
	}
	
	public int Variation {
		get {return variation;}
	}
	
	public static PaperTextButton CreateNew (float _width, float _height, string _text, int _variation = 2) {
		return CreateNew(_width, _height, _text, _variation, "fonts/DDCalli_24");
	}
	
	public static PaperTextButton CreateNew (float _width, float _height, string _text, int _variation, string _fontPath) {
		
		GameObject go=new GameObject("PaperTextButton");
		PaperTextButton ptb=(PaperTextButton)go.AddComponent(typeof(PaperTextButton));
		
		ptb.normalTexture="textures/UI/buttons/buttonFrame";
		ptb.mouseOverTexture="textures/UI/buttons/buttonFrameHover";
		ptb.clickedTexture="textures/UI/buttons/buttonFrameClicked";
		ptb.disabledTexture="textures/UI/buttons/buttonFrameDisabled";
		
		ptb.variation=_variation;
		
		// Subtracts in steps of 3, so 7 becomes 4 and then 1; negative values stay as they are.
		while (ptb.variation > ptb.numVariations-1) {
			ptb.variation-=ptb.numVariations;
		}
		
		SpriteSheets spriteSheet=SpriteSheets.PaperButtonSmallSheet;
		int borderWidth=16;	// borders on the small version of the buttons
		int borderHeight=11;
		// Both sides must reach 7.9333335 by 2.2 for the large sheet with its doubled borders;
		// anything smaller uses the small sheet.
		if (_width >= 7.9333335f && _height >= 2.2f) {
			spriteSheet=SpriteSheets.PaperButtonSheet;
			borderWidth=32;
			borderHeight=22;
		}
		
		// The sheet number is or-ed with variation plus an offset: 0 normal, 3 hover, 6 pressed, 9
		// disabled, 12 shadow, so variation 1 uses 1, 4, 7, 10 and 13.
		ptb.normalSprite=SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet|ptb.variation
		            ,_width, _height, borderWidth, borderHeight, false);
		ptb.AddChild(ptb.normalSprite);
		ptb.normalSprite.transform.localPosition=new Vector3(0, 0, 0);
		ptb.normalSprite.Visible=false;
		
		ptb.mouseOverSprite=SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet|ptb.variation+3,
		            _width, _height, borderWidth, borderHeight, false);
		ptb.AddChild(ptb.mouseOverSprite);
		ptb.mouseOverSprite.transform.localPosition=new Vector3(-0.1f, 0.1f, 0.2f);
		ptb.mouseOverSprite.Visible=false;
		
		ptb.clickedSprite=SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet|ptb.variation+6,
		            _width, _height, borderWidth, borderHeight, false);
		ptb.AddChild(ptb.clickedSprite);
		ptb.clickedSprite.transform.localPosition=new Vector3(0, 0, 0.2f);
		ptb.clickedSprite.Visible=false;
		
		ptb.disabledSprite=SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet|ptb.variation+9,
		            _width, _height, borderWidth, borderHeight, false);
		ptb.AddChild(ptb.disabledSprite);
		ptb.disabledSprite.transform.localPosition=new Vector3(0, 0, 0.2f);
		ptb.disabledSprite.Visible=false;
		
		SpriteBase shadowSprite=SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet|ptb.variation+12,
		            _width, _height, borderWidth, borderHeight, false);
		ptb.AddChild(shadowSprite);
		// The shadow sits down and right of the frames, behind them at z 0.2.
		shadowSprite.transform.localPosition=new Vector3(0.1f, -0.1f, 0.2f);
		shadowSprite.Visible=true;
				
		ptb.currentSprite=ptb.normalSprite;
		ButtonAttach ba=(ButtonAttach) ptb.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		ptb.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		ba.Button=ptb;
	
		ptb.textMesh=TextMeshBase.CreateNew(_fontPath);
	    ptb.AddChild(ptb.textMesh);
		ptb.textMesh.DefaultColor=new Color(0.24f, 0.12f, 0f);
	    // At this point width and height are still unset, so PositionText runs again once they are
	    // assigned.
	    ptb.Text=_text;
		
	    ptb.width=_width;
	    ptb.height=_height;
		ptb.PositionText();
	    ptb.ButtonEnabled=true;
		
		return ptb;
	}
	
	protected virtual void PositionText() {
		
		Vector3 shiftedMod=new Vector3(0, 0, 0);
		
		if (shifted) {
			shiftedMod=shiftVector;
		}
		
		// Centres the label: x is width/2 - textWidth/2 and y is height/2 + textHeight/2, so width
		// 4, height 2 and a 1 by 0.5 label give (1.5, 1.25, -0.1) before any shift.
		textMesh.transform.localPosition=new Vector3(width/2-textMesh.Width/2, 
			height-(height/2-textMesh.Height/2), -0.1f)+shiftedMod;
		
		textMesh.NormalisePosition();
	}
	
	public override void MouseDown ()
    {
    	// Pressing drops the raised offset; hovering and releasing bring it back.
    	shifted=false;
        base.MouseDown ();

    }

    public override void MouseOver ()
    {
    	shifted=true;
        base.MouseOver ();
    }
    
    public override void MouseUp ()
    {
    	shifted=true;
        base.MouseUp ();
    }
	
	public override void LookEnabled ()
    {
    	shifted=false;
        textMesh.DefaultColor=new Color(0.24f, 0.12f, 0f);
        
        base.LookEnabled ();
    }
    
    public override void LookDisabled ()
    {
        base.LookDisabled ();
        
        // After the base look, the disabled frame is forced on and the text greyed.
        currentSprite.Visible=false;
        currentSprite=disabledSprite;
        currentSprite.Visible=true;
        
        textMesh.DefaultColor=new Color(0.38f, 0.37f, 0.35f);
    }
    
    protected override void SwitchOutSprite(SpriteBase _sprite) {
        // Swaps only when the sprite changes: the old frame is hidden and set back to z 0.2, the
        // new one placed at shiftVector or the origin by the shifted flag, then the text and
        // colour follow.
        if (currentSprite!=_sprite) {
            currentSprite.Visible=false;
            currentSprite.transform.localPosition=new Vector3(0, 0, 0.2f);
            
            currentSprite=_sprite;
            
            currentSprite.Visible=true;
            
            if (shifted) {
                currentSprite.transform.localPosition=shiftVector;
            } else {
                currentSprite.transform.localPosition=new Vector3(0, 0, 0);
            }
            
            PositionText();
            
            currentSprite.renderer.material.color=color;
        }
    }
}
