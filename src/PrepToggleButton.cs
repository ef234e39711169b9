/*
 * Builds a framed text toggle that can drive one OccupiedSlot. Pressing it during the Preparation
 * state triggers the slot and reports the slot's resulting toggle state as the event; in any other
 * state it does nothing. The factory builds four hidden bordered frame sprites, an optional helper
 * sprite loaded by path, a text mesh and the click collider, then lays out the text. An overlay
 * icon can sit in front of everything, and MouseOut keeps the icon's tint in step with the enabled
 * state.
 */
using UnityEngine;

/* Extends text toggle. Can hold just a single occupy slot as such it triggers that slot when pressed
	 */
public class PrepToggleButton : TextToggleButton
{
	public SpriteBase overlayIcon;
	/// <summary>
	/// Slot that FireEvent triggers; while it is null, presses pass the incoming mouse event
	/// through unchanged.
	/// </summary>
	public OccupiedSlot child;

	public PrepToggleButton()
		: base()
	{
	}
	public SpriteBase OverlayIcon
	{
		get { return overlayIcon; }
		set
		{
			// The previous icon is destroyed before the new one is attached, so the setter leaves
			// a single overlay child. The z of -0.1 puts it in front of the frame sprites at 0.2.
			if (overlayIcon != null)
			{
				overlayIcon.Destroy();
			}
			overlayIcon = value;
			AddChild(overlayIcon);
			overlayIcon.transform.localPosition = new Vector3(0, 0, -0.1f);
		}
	}
	public static PrepToggleButton CreateNew(float _width, float _height, string _text)
	{
		return CreateNew(_width, _height, _text, null);
	}
	public static PrepToggleButton CreateNew(float _width, float _height, string _text, string _toggleIcon)
	{
		PrepToggleButton oButton = (PrepToggleButton)(new GameObject("TextToggleButton")).AddComponent(typeof(PrepToggleButton));
		oButton.normalTexture = "textures/UI/buttons/buttonFrame";
		oButton.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
		oButton.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
		oButton.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";
		// A null path leaves toggleHelperSprite null, which the three-argument overload relies on
		// and which PositionText checks before shifting the text left.
		oButton.toggleHelperTexture = _toggleIcon;

		oButton.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(oButton.normalTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		oButton.AddChild(oButton.normalSprite);
		oButton.normalSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		oButton.normalSprite.Visible = false;

		oButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(oButton.mouseOverTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		oButton.AddChild(oButton.mouseOverSprite);
		oButton.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		oButton.mouseOverSprite.Visible = false;

		oButton.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(oButton.clickedTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		oButton.AddChild(oButton.clickedSprite);
		oButton.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		oButton.clickedSprite.Visible = false;

		oButton.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(oButton.disabledTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		oButton.AddChild(oButton.disabledSprite);
		oButton.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		oButton.disabledSprite.Visible = false;

		if (oButton.toggleHelperTexture != null)
		{
			oButton.toggleHelperSprite = SpriteLoader.GetSpriteLoader().CreateSprite(oButton.toggleHelperTexture, 30, 30, 1f, 1f);
			oButton.AddChild(oButton.toggleHelperSprite);
			oButton.toggleHelperSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
			oButton.toggleHelperSprite.Visible = false;
		}

		oButton.currentSprite = oButton.normalSprite;

		// Only the normal sprite gets the ButtonAttach and BoxCollider, so it is the hit area for
		// every state.
		ButtonAttach oAttach = (ButtonAttach)oButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		oButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		oAttach.Button = oButton;

		oButton.textMesh = TextMeshBase.CreateNew();
		oButton.AddChild(oButton.textMesh);
		oButton.Text = _text;

		// The width goes straight into the field the text layout reads. It must be set before
		// PositionText runs.
		oButton.width = _width;
		oButton.height = _height;

		oButton.PositionText();

		return oButton;
	}

	// only fires during preparation; the slot's toggle state decides the event
	public override void FireEvent(MouseEventToggles _mouseEvent)
	{
		// Outside Preparation the base handler is not called either, so no event fires at all.
		if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
		{
			if (child != null)
			{
				child.Trigger();
				// The event is read from the slot after Trigger and replaces whatever was passed
				// in, e.g. a slot left with Toggle true always yields toggledOn.
				_mouseEvent = MouseEventToggles.toggledOff;
				if (child.Toggle)
				{
					_mouseEvent = MouseEventToggles.toggledOn;
				}
			}
			base.FireEvent(_mouseEvent);
		}
	}
	public override void MouseOut()
	{
		base.MouseOut();
		// hide description
		EventManager.AddEvent(new HideMouseOverButtonEvent());
		if (OverlayIcon != null)
		{
			if (!buttonEnabled)
			{
				// A disabled button's icon is dimmed to 0.2 grey and the disabled frame is
				// reapplied on top of the base mouse-out look.
				overlayIcon.SetColor(new Color(.2f, .2f, .2f));
				LookDisabled();
			}
			else
			{
				overlayIcon.SetColor(Color.white);
			}
		}
	}
}
