/*
 * Builds a tab-shaped toggle from two pieces per state: a body sprite anchored at its left and a
 * fixed-size end sprite at the right edge, plus an optional tab mark. Body and end sprites come
 * from numbered textures, and each end texture number is derived from its body's number. The mouse
 * handlers let the base class pick the body sprite, then show the one end sprite that matches the
 * state. Resizing through Width moves the end pieces and rescales the bodies, while the factory
 * writes the size fields directly.
 */
using UnityEngine;

// When toggled shows a special highlight image.
public class TabToggleButton : ToggleButton
{
	// Our sprites. The normal ones are the 'end' pieces of our sprite sandwich
	private SpriteBase normalEndSprite;
	private SpriteBase mouseOverEndSprite;
	private SpriteBase clickedEndSprite;
	private SpriteBase toggleEndSprite;
	private SpriteBase mouseOverToggleEndSprite;
	private SpriteBase tabSprite;	// our selection mark

	public TabToggleButton()
		: base()
	{
	}
	public override float Width
	{
		get { return base.Width; }
		set
		{
			float wid = value;
			// cap size
			if (wid > 4.1f)
			{
				wid = 4.1f;
			}

			width = wid;

			if (tabSprite != null)
			{
				// The setter centres the mark at (width - 0.5) / 2, e.g. a width of 2.05 gives
				// 0.775.
				tabSprite.transform.localPosition = new Vector3((wid - .5f) / 2f, .1f, -.015f);
			}

			// Each end piece is placed 0.36666667 units in from the right edge, e.g. width 2.05
			// puts it at x 1.68333333.
			normalEndSprite.transform.localPosition = new Vector3(wid - .36666667f, 0, -0.01f);
			mouseOverEndSprite.transform.localPosition = new Vector3(wid - .36666667f, 0, -0.01f);
			clickedEndSprite.transform.localPosition = new Vector3(wid - .36666667f, 0, -0.01f);
			toggleEndSprite.transform.localPosition = new Vector3(wid - .36666667f, 0, -0.01f);
			mouseOverToggleEndSprite.transform.localPosition = new Vector3(wid - .36666667f, 0, -0.01f);

			// 4.1 is total width of button with end
			wid /= 4.1f;

			// Bodies receive a fraction of 4.1 rather than units, e.g. a width of 2.05 gives 0.5
			// and a capped 5 gives 1.
			normalSprite.Width = wid;
			mouseOverSprite.Width = wid;
			clickedSprite.Width = wid;
			toggleSprite.Width = wid;
			mouseOverToggleSprite.Width = wid;
		}
	}
	public static TabToggleButton CreateNew(float _width, float _height, int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _clickedTexture, SpriteBase _tabSprite)
	{
		GameObject oObj = new GameObject("TabToggleButton");
		TabToggleButton oButton = (TabToggleButton)oObj.AddComponent(typeof(TabToggleButton));

		oButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
		oButton.AddChild(oButton.normalSprite);
		oButton.normalSprite.transform.localPosition = new Vector3(0, 0, 0);
		oButton.normalSprite.SetTextureAnchor(true, true);

		// The end texture number keeps the low ten bits of the body number and ORs in 31 shifted
		// left by ten. Shift binds tighter than OR, so any higher bits of the input are dropped.
		// The end piece is 1 by 7/6 units whatever the button size.
		oButton.normalEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_normalTexture & 0x000003FF) | 31 << 10, 1f, 7f / 6f);
		oButton.AddChild(oButton.normalEndSprite);
		oButton.normalEndSprite.transform.localPosition = new Vector3(_width - 0.36666667f, 0, -0.01f);

		oButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverTexture, _width, _height);
		oButton.AddChild(oButton.mouseOverSprite);
		oButton.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0);
		oButton.mouseOverSprite.SetTextureAnchor(true, true);

		oButton.mouseOverEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_mouseOverTexture & 0x000003FF) | 31 << 10, 1f, 7f / 6f);
		oButton.AddChild(oButton.mouseOverEndSprite);
		oButton.mouseOverEndSprite.transform.localPosition = new Vector3(_width - 0.36666667f, 0, -0.01f);

		oButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_clickedTexture, _width, _height);
		oButton.AddChild(oButton.clickedSprite);
		oButton.clickedSprite.transform.localPosition = new Vector3(0, 0, 0);
		oButton.clickedSprite.SetTextureAnchor(true, true);

		oButton.clickedEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_clickedTexture & 0x000003FF) | 31 << 10, 1f, 7f / 6f);
		oButton.AddChild(oButton.clickedEndSprite);
		oButton.clickedEndSprite.transform.localPosition = new Vector3(_width - 0.36666667f, 0, -0.01f);

		oButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		oButton.AddChild(oButton.toggleSprite);
		oButton.toggleSprite.transform.localPosition = new Vector3(0, 0, 0);
		oButton.toggleSprite.SetTextureAnchor(true, true);

		oButton.toggleEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_toggleTexture & 0x000003FF) | 31 << 10, 1f, 7f / 6f);
		oButton.AddChild(oButton.toggleEndSprite);
		oButton.toggleEndSprite.transform.localPosition = new Vector3(_width - 0.36666667f, 0, -0.01f);

		// Both the hovered-toggled body and its end reuse the toggle texture number.
		oButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		oButton.AddChild(oButton.mouseOverToggleSprite);
		oButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0, 0, 0);
		oButton.mouseOverToggleSprite.SetTextureAnchor(true, true);

		oButton.mouseOverToggleEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_toggleTexture & 0x000003FF) | 31 << 10, 1f, 7f / 6f);
		oButton.AddChild(oButton.mouseOverToggleEndSprite);
		oButton.mouseOverToggleEndSprite.transform.localPosition = new Vector3(_width - 0.36666667f, 0, -0.01f);

		if (_tabSprite != null)
		{
			oButton.tabSprite = _tabSprite;
			oButton.AddChild(oButton.tabSprite);
			oButton.tabSprite.transform.localPosition = new Vector3(_width / 2f, .1f, -.015f);
		}

		oButton.currentSprite = oButton.normalSprite;

		// Only the normal body carries the ButtonAttach and BoxCollider, so it is the click area
		// in every state.
		ButtonAttach oAttach = (ButtonAttach)oButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		oButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		oAttach.Button = oButton;

		// The factory writes width directly, bypassing the Width setter. No 4.1 cap or body scaling is
		// applied at creation.
		oButton.width = _width;
		oButton.height = _height;

		return oButton;
	}
	// main case for mouseover is if ur toggled. Not toggled is handled in base
	public override void MouseOver()
	{
		base.MouseOver();
		// Different behaviour whether we are toggled or not. If not toggled we do mouse over stuff, but if we are then we stay 'toggled'
		if (toggledOn && mouseOverToggleSprite != null)
		{
			normalEndSprite.Visible = false;
			mouseOverEndSprite.Visible = false;
			clickedEndSprite.Visible = false;
			toggleEndSprite.Visible = false;
			mouseOverToggleEndSprite.Visible = true;
		}
	}
	public override void MouseUp()
	{
		base.MouseUp();
		// Different behaviour whether we are toggled or not. If not toggled we do mouse over stuff, but if we are then we stay 'toggled'
		if (toggledOn && mouseOverToggleSprite != null)
		{
			normalEndSprite.Visible = false;
			mouseOverEndSprite.Visible = false;
			clickedEndSprite.Visible = false;
			toggleEndSprite.Visible = false;
			mouseOverToggleEndSprite.Visible = true;
		}
	}
	public override void MouseOut()
	{
		base.MouseOut();
		// Mouse-out shows the toggle end when toggled and the normal end otherwise, hiding the
		// other four. None of the three mouse handlers ever shows the clicked end.
		if (toggledOn)
		{
			if (toggleSprite != null)
			{
				normalEndSprite.Visible = false;
				mouseOverEndSprite.Visible = false;
				clickedEndSprite.Visible = false;
				toggleEndSprite.Visible = true;
				mouseOverToggleEndSprite.Visible = false;
			}
		}
		else if (normalSprite != null)
		{
			normalEndSprite.Visible = true;
			mouseOverEndSprite.Visible = false;
			clickedEndSprite.Visible = false;
			toggleEndSprite.Visible = false;
			mouseOverToggleEndSprite.Visible = false;
		}
	}
}
