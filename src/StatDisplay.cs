/*
 * Shows a 1×1 icon button with a text label. Each CreateNew builds the button from either a sprite
 * name or a sprite number, adds a label, and then sets Horizontal. The Horizontal setter places
 * the label relative to Width and Height as they are when it is called. Text and TextColor return
 * empty values when no label exists, as with RotaryStatDisplay, which creates none.
 */
using UnityEngine;

/// <summary>
/// Stat icon and label display class
/// </summary>
public class StatDisplay : DDGameObject
{
    protected ButtonBase imageButton;
    protected TextMeshBase labelText;
    protected bool horizontal;

    #region Getters and Setters
    public bool Horizontal
    {
        get { return horizontal; }
        set 
        { 
            this.horizontal = value;
            // When horizontal, the label goes at x 1, just past the 1-wide icon, raised by half of
            // each height. Otherwise x is Width/2 - labelWidth/2 - 0.05, so Width 1 and a label
            // 0.4 wide give 0.25. The setter needs labelText to exist. After a size change,
            // Horizontal must be set again.
            if (horizontal)
            {
                labelText.transform.localPosition = new Vector3(1, (Height / 2) + (labelText.Height / 2) - .04f, -1.25f);
            }
            else
            {
                labelText.transform.localPosition = new Vector3(Width / 2 - labelText.Width / 2 - 0.05f, .1f, -1.25f);
            }
        }
    }
    public virtual string Text
    {
        get { if (labelText != null) { return labelText.Text; } return string.Empty; }
        set { if (labelText != null) { labelText.Text = value; } }
    }
    public virtual Color TextColor
    {
        // This reads the renderer material colour, unlike StatBarDisplay, which uses DefaultColor.
        get { if (labelText != null) { return labelText.renderer.material.color; } return new Color(); }
        set { if (labelText != null) { labelText.renderer.material.color = value; } }
    }
    public string ToolTip
    {
        get { return imageButton.ToolTip; }
        set { imageButton.ToolTip = value; }
    }
    #endregion

    #region Constructors

    protected StatDisplay() { }

    public static StatDisplay CreateNew(string _spriteName)
    {

        // Add StatDisplay Component, set to variable.
        GameObject obj = new GameObject();
        StatDisplay script = (StatDisplay)obj.AddComponent(typeof(StatDisplay));

        //Fixed size for now.
        script.Width = 1;
        script.Height = 1;

        // Create the visual components
        script.imageButton = ButtonBase.CreateNew(1, 1, _spriteName, _spriteName, _spriteName, new Vector4(0, 0, 20, 20));
        script.AddChild(script.imageButton);
        script.imageButton.transform.localPosition = new Vector3(0, 0, 0);

        script.labelText = TextMeshBase.CreateNew();
		script.AddChild(script.labelText);
        // The label is set to a temporary "1" so its height comes from real text. The Horizontal
        // setter below then places it again, 0.04 lower.
        script.labelText.Text = "1";
        script.labelText.transform.localPosition = new Vector3(1, (script.Height / 2) +(script.labelText.Height/2), -1.25f);

        script.labelText.Text = string.Empty;
        script.TextColor = Color.white;
        script.Horizontal = true;
		return script;
    }

    public static StatDisplay CreateNew(int _spriteNumber)
    {

        // Add StatDisplay Component, set to variable.
        GameObject obj = new GameObject();
        StatDisplay script = (StatDisplay)obj.AddComponent(typeof(StatDisplay));

        //Fixed size for now.
        script.Width = 1;
        script.Height = 1;

        // Create the visual component
        SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_spriteNumber, script.Width, script.Height);

        // Only the first sprite argument is given; the other two are null.
        script.imageButton = ButtonBase.CreateNew(1, 1, spriteFromNumber,null,null);
        script.AddChild(script.imageButton);
        script.imageButton.transform.localPosition = new Vector3(0, 0, 0);

        script.labelText = TextMeshBase.CreateNew();
		script.AddChild(script.labelText);
        script.labelText.Text = "1";
        script.labelText.transform.localPosition = new Vector3(1, (script.Height / 2) + (script.labelText.Height / 2), -1.25f);

        script.labelText.Text = string.Empty;
        script.TextColor = Color.white;
        script.Horizontal = true;
		return script;
    }

    #endregion

    public void SetPopupText(string _popupText)
    {

    }
}
