/*
 * Builds the same square prep button as PrepOverlayButton on top of ToggleButton, adding toggled
 * sprites and three public Type fields for slot, item and race or class. The overlay icon is inset
 * by 1/30 unit, greyed when disabled and turned white when enabled. With no Update here, once
 * SetDragPosition moves the icon, nothing in this class puts it back.
 */
using UnityEngine;

public class PrepOverlayToggleButton : ToggleButton {
    
    public SpriteBase overlayIcon;

    public System.Type slotType;
    public System.Type itemType;

    public System.Type raceClassType;
    
    public SpriteBase OverlayIcon {
        get {return overlayIcon;}
        set {
            // Through this setter the old icon is destroyed before the new one is attached and
            // inset; null just removes it.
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
            
            // Grey comes from LookDisabled, so the colour is reset only after the base has applied
            // the new state.
            if (ButtonEnabled && OverlayIcon != null) {
                OverlayIcon.SetColor(Color.white);
            }
        }
    }
    
    public static PrepOverlayToggleButton CreateNew(PrepType _prepType) {
    
        GameObject go=new GameObject("PrepOverlayToggleButton");
        PrepOverlayToggleButton newButton=(PrepOverlayToggleButton) go.AddComponent(typeof(PrepOverlayToggleButton));
        
        int normalSpriteIndex=23552;
        int mouseOverSpriteIndex=23553;
        int clickedSpritIndexe=23554;
        // Class and Race pick their own sprite numbers; Prep and any other value keep the first
        // triplet.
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
        
        newButton.currentSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(normalSpriteIndex, 32.0f/30, 32.0f/30);
        newButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedSpritIndexe, 32.0f/30, 32.0f/30);
        newButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(mouseOverSpriteIndex, 32.0f/30, 32.0f/30);
        newButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(normalSpriteIndex, 32.0f/30, 32.0f/30);
        
        // Both toggled sprites use the pressed number, so a toggled button looks pressed whether
        // or not the mouse is over it.
        newButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedSpritIndexe, 32.0f/30, 32.0f/30);
        newButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedSpritIndexe, 32.0f/30, 32.0f/30);
        
        newButton.AddChild(newButton.currentSprite);
        newButton.AddChild(newButton.clickedSprite);
        newButton.AddChild(newButton.mouseOverSprite);
        newButton.AddChild(newButton.normalSprite);
        newButton.AddChild(newButton.toggleSprite);
        newButton.AddChild(newButton.mouseOverToggleSprite);
        
        newButton.Width=32.0f/30;
        newButton.Height=32.0f/30;
        
        // The collider and ButtonAttach go on currentSprite only, so that sprite is the one that
        // takes mouse hits.
        ButtonAttach ba=(ButtonAttach) newButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        newButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
        ba.Button=newButton;
        
        newButton.currentSprite.transform.localPosition=new Vector3(0, 0, 0);
        
        return newButton;
    }
    
    public void SetDragPosition(Vector3 mousePosition) {
        // Moves the icon in world space, half a unit down and left of the cursor.
        if (overlayIcon != null) {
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
