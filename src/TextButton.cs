/*
 * Builds a framed button with centred text from four bordered state sprites, a text mesh and a
 * collider on the normal sprite. Changing Text, Width or Height repositions the text. Size changes
 * destroy and recreate all four state sprites and then reattach the click components. Each of
 * these paths reassigns ButtonEnabled to itself so the enabled or disabled look is reapplied
 * afterwards.
 */
using UnityEngine;

public class TextButton : ButtonBase
{
	protected string text;

	protected TextMeshBase textMesh;

	public TextButton()
		: base()
	{
	}

	public string Text
	{
		get { return text; }
		set
		{
			text = value;

			if (textMesh != null)
			{
				textMesh.Text = text;
			}
			PositionText();
			// refresh whether we are enabled or not to preserve enabled, disabled state
			ButtonEnabled = ButtonEnabled;
		}
	}
	public override float Width
	{
		get
		{
			return base.Width;
		}
		set
		{
			base.Width = value;
			// Resizing rebuilds every state sprite with a 50-pixel source rect and a 10-pixel border.
			RebuildSprites(value, Height);
			PositionText();
		}
	}
	public override float Height
	{
		get
		{
			return base.Height;
		}
		set
		{
			base.Height = value;
			RebuildSprites(Width, value);
			PositionText();
		}
	}
	private void RebuildSprites(float _width, float _height)
	{
		// Records whether the current sprite was showing so the rebuilt normal sprite keeps that
		// visibility. All four state sprites must already exist, since each is destroyed without a
		// null check.
		bool visible = currentSprite.Visible;
		foreach (var oSprite in new[] { normalSprite, mouseOverSprite, clickedSprite, disabledSprite })
		{
			oSprite.Destroy();
		}
		normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(normalTexture, new Vector4(0, 0, 50, 50), _width, _height, 10, 10, true);
		mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(mouseOverTexture, new Vector4(0, 0, 50, 50), _width, _height, 10, 10, true);
		clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(clickedTexture, new Vector4(0, 0, 50, 50), _width, _height, 10, 10, true);
		disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(disabledTexture, new Vector4(0, 0, 50, 50), _width, _height, 10, 10, true);
		foreach (var oSprite in new[] { normalSprite, mouseOverSprite, clickedSprite, disabledSprite })
		{
			AddChild(oSprite);
			oSprite.transform.localPosition = new Vector3(0, 0, 0f);
			oSprite.Visible = false;
		}
		currentSprite = normalSprite;
		currentSprite.Visible = visible;
		// The click components lived on the destroyed normal sprite, so they are added again to
		// the new one.
		ButtonAttach oAttach = (ButtonAttach)currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		oAttach.Button = this;
		// refresh whether we are enabled or not to preserve enabled, disabled state
		ButtonEnabled = ButtonEnabled;
	}
	public static TextButton CreateNew(float _width, float _height, string _text)
	{
		return CreateNew(_width, _height, _text, "fonts/Arial 32");
	}
	// width & height in units. Tried to make it in pixels but fonts are actually in units, so it's just easier this way
	public static TextButton CreateNew(float _width, float _height, string _text, string _fontPath)
	{
		GameObject oObj = new GameObject("BaseButton");
		TextButton oButton = (TextButton)oObj.AddComponent(typeof(TextButton));
		oButton.normalTexture = "textures/UI/buttons/buttonFrame";
		oButton.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
		oButton.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
		oButton.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";

		// Creation uses a 32-pixel source rect with an 8-pixel border; these sprites stay until a
		// Width or Height set rebuilds them.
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

		oButton.currentSprite = oButton.normalSprite;

		ButtonAttach oAttach = (ButtonAttach)oButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		oButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		oAttach.Button = oButton;

		oButton.textMesh = TextMeshBase.CreateNew(_fontPath);
		oButton.AddChild(oButton.textMesh);
		oButton.Text = _text;

		// Writing the fields directly skips the Width and Height setters, so no sprite rebuild
		// happens at creation.
		oButton.width = _width;
		oButton.height = _height;

		// Text was assigned before the size fields were written, so the text is positioned again
		// once width and height hold the real size.
		oButton.PositionText();
		oButton.ButtonEnabled = true;

		return oButton;
	}

	// just sets text linearized on the inside of whatever width we are
	protected virtual void PositionText()
	{
		// The text is centred in the width by height box. The y value is the top of the centred text,
		// e.g. height 2 and text height 1 gives 1.5.
		textMesh.transform.localPosition = new Vector3(width / 2f - textMesh.Width / 2f, height - (height / 2f - textMesh.Height / 2f), -.1f);
		
		// Horizontally the same centring applies, e.g. width 4 and text width 3 give x 0.5, and z
		// -0.1 keeps the text in front of the frames.
		textMesh.NormalisePosition();
	}
	public override void LookEnabled()
	{
		// Restores white text, undoing the 0.5 grey that LookDisabled sets.
		textMesh.DefaultColor = Color.white;

		base.LookEnabled();
	}
	public override void LookDisabled()
	{
		base.LookDisabled();
		// After the base look, the disabled frame replaces whichever sprite was showing.
		currentSprite.Visible = false;
		currentSprite = disabledSprite;
		currentSprite.Visible = true;

		textMesh.DefaultColor = new Color(.5f, .5f, .5f);
	}
}
