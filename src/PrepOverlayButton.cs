/*
 * Builds a square prep button, 32/30 units on a side, whose frame sprites are picked by PrepType,
 * with an optional overlay icon drawn in front. The icon is inset by 1/30 unit; SetDragPosition
 * moves it under the cursor and Update puts it back as soon as the left mouse button is up.
 * Disabling greys the icon through LookDisabled, and enabling turns it white again through
 * ButtonEnabled.
 */
using UnityEngine;

public class PrepOverlayButton : ButtonBase {
    
    protected SpriteBase overlayIcon;
    
    public PlayerClass classType;
    
    public SpriteBase OverlayIcon {
        get {return overlayIcon;}
        set {
            // Replacing the icon destroys the previous one; assigning null just removes it.
            if (overlayIcon != null) {
                overlayIcon.Destroy();
            }
            
            overlayIcon=value;
            
            if(overlayIcon != null) {
                AddChild(overlayIcon);
                overlayIcon.transform.localPosition=new Vector3(1.0f/30, 1.0f/30, -0.1f);
            }
        }
    }
    
    public override bool ButtonEnabled
    {
        get {return base.ButtonEnabled; }
        set {
            base.ButtonEnabled=value;
            
            // Grey comes from LookDisabled, so enabling resets the icon to white after the base
            // setter has run.
            if (ButtonEnabled && OverlayIcon != null) {
                OverlayIcon.SetColor(Color.white);
            }
        }
    }
    
    public static PrepOverlayButton CreateNew(PrepType _prepType) {
    
        GameObject go=new GameObject("BaseButton");
        PrepOverlayButton newButton=(PrepOverlayButton) go.AddComponent(typeof(PrepOverlayButton));
        
        int normalSpriteIndex=23552;
        int mouseOverSpriteIndex=23553;
        int clickedSpritIndexe=23554;
        // Class and Race each have their own three sprite numbers; Prep and any other value keep
        // the first set.
        if (_prepType==PrepType.Class) {
            normalSpriteIndex=23555;
            mouseOverSpriteIndex=23556;
            clickedSpritIndexe=23557;
        }
        if (_prepType==PrepType.Race) {
            normalSpriteIndex=23558;
            mouseOverSpriteIndex=23559;
            clickedSpritIndexe=23560;
        }
        if (_prepType==PrepType.Prep) {
            normalSpriteIndex=23552;
            mouseOverSpriteIndex=23553;
            clickedSpritIndexe=23554;
        }
        
        // currentSprite and normalSprite both come from the normal number; only currentSprite gets
        // the collider and ButtonAttach below.
        newButton.currentSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(normalSpriteIndex, 32.0f/30, 32.0f/30);
        newButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedSpritIndexe, 32.0f/30, 32.0f/30);
        newButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(mouseOverSpriteIndex, 32.0f/30, 32.0f/30);
        newButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(normalSpriteIndex, 32.0f/30, 32.0f/30);
        
        newButton.AddChild(newButton.currentSprite);
        newButton.AddChild(newButton.clickedSprite);
        newButton.AddChild(newButton.mouseOverSprite);
        newButton.AddChild(newButton.normalSprite);
        
        newButton.Width=32.0f/30;
        newButton.Height=32.0f/30;
        
        ButtonAttach ba=(ButtonAttach) newButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        newButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
        ba.Button=newButton;
        
        newButton.currentSprite.transform.localPosition=new Vector3(0, 0, 0);
        
        return newButton;
    }
    
    public override void Update ()
    {
    	// Every frame the icon returns to its inset spot unless the left button is held.
    	if (overlayIcon != null) {
    		if(!Input.GetMouseButton(0)) {
    			overlayIcon.transform.localPosition=new Vector3(1.0f/30, 1.0f/30, -0.1f);
    		}
    	}
    }
    
    public void SetDragPosition(Vector3 mousePosition) {
        if (overlayIcon != null) {
            // World position is the cursor offset by half a unit on both axes.
            overlayIcon.transform.position=mousePosition+new Vector3(-0.5f, -0.5f, 0);
        }
    }

    public override void LookDisabled()
    {
        base.LookDisabled();

        if (overlayIcon != null)
        {
            overlayIcon.SetColor(new Color(0.3f, 0.3f, 0.3f));
        }
    }
}
