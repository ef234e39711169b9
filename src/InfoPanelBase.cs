/*
 * Base for popup panels. Setup places every panel at (20, 1), gives it a default bordered
 * background, hides it and adds a PanelRemovalHandler bound to it. Subclasses build their children
 * in PopulatePanel and update them in RefreshPanel; SetBackground replaces any existing background
 * and resizes the panel to it. Destroy queues an unregister event when the panel is flagged as a
 * registered popup.
 */
using UnityEngine;

public class InfoPanelBase : DDGameObject
{
    private RemoveOnEnum removeOn;
    private bool invisibleWhenBlocked;
	protected DDGameObject backGround;
	protected TextManager textManager;
	protected bool registeredPopup;
	protected bool isBehind;
    protected int tabImageNum = -1;
    protected int spriteNumber = 2;
	protected Color textDefaultColor = Color.white;

    public int BackgroundSpriteNumber
    {
        get { return spriteNumber; }
    }

    public bool Registered
    {
        get { return registeredPopup; }
        set { registeredPopup = value; }
    }

    public RemoveOnEnum RemoveOn
    {
        get { return removeOn; }
        set { removeOn = value; }
    }

    public bool InvisibleWhenBlocked
    {
        get { return invisibleWhenBlocked; }
        set { invisibleWhenBlocked = value; }
    }
    public bool IsBehind
    {
        get { return isBehind; }
        set { isBehind = value; }
    }

	public Color TextDefaultColor
	{
		get { return textDefaultColor; }
		set { textDefaultColor = value; }
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		transform.position = new Vector3(20, 1, 0);
        SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 6.64f, 9);
        Visible = false;
		registeredPopup = false;
		textManager = TextManager.getTextManager();
		EventManager.AddHandler(new PanelRemovalHandler(this));
	}

	protected virtual void PopulatePanel()
	{
	}

	public virtual void RefreshPanel()
	{
		// Unity's overloaded == makes a destroyed object compare equal to null.
		if (this == null)
			return;
	}

	public virtual void PlayerInteract()
	{
		//Here so overrides can be called when this object's handler is called
	}

    public virtual SpriteBase GetTabSprite()
    {
        // A negative tabImageNum, -1 by default, means the panel has no tab sprite.
        if (tabImageNum < 0)
            return null;

        return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(tabImageNum, 1, 1);
    }

    public virtual void ClearBackground()
    {
        if (backGround != null)
            backGround.Destroy();
    }

	public virtual void SetBackground(SpriteBase _sprite)
	{
		// The panel takes the sprite's size, destroys any old background so only one stays
		// attached, and puts the new one at local z 0.1.
		Width = _sprite.Width;
		Height = _sprite.Height;
		
		if (backGround != null)
        {
			backGround.Destroy();
        }

		backGround = _sprite;
		AddChild(backGround);
        backGround.transform.localPosition = new Vector3(0, 0, 0.1f);
	}

    public virtual void SetBackground(int _edgePixels, string _texturePath, Vector4 _uvOffsets, float _width, float _height)
	{
		// The same pixel count is used for both edge sizes of the bordered sprite.
		SetBackground(SpriteLoader.GetSpriteLoader().CreateBorderedSprite(_texturePath, _uvOffsets, _width, _height, _edgePixels, _edgePixels, true));
	}

	public override void Destroy()
	{
		// Only panels flagged through Registered queue UIUnregisterPopupPanelEvent before the base
		// destruction.
		if (registeredPopup)
		{
			EventManager.AddEvent(new UIUnregisterPopupPanelEvent(this));
		}
		base.Destroy();
	}
}
