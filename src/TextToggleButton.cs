/*
 * Builds a framed text toggle from four bordered state sprites, a toggle sprite drawn with the
 * clicked frame texture, a text mesh and an optional helper icon loaded by sprite number. When the
 * button is toggled, MouseOut shows the helper icon near the right edge. PositionText shifts the
 * text left to make room whenever a helper sprite exists. PrepToggleButton builds on the same
 * fields, but loads its helper icon by path.
 */
using UnityEngine;

public class TextToggleButton : ToggleButton
{
	protected string text;
	protected string toggleHelperTexture;
	/// <summary>
	/// Null when no icon was given; PositionText and MouseOut both check it.
	/// </summary>
	protected SpriteBase toggleHelperSprite;

	protected TextMeshBase textMesh;

	public TextToggleButton()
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
				// Unlike TextButton, setting Text does not reposition the text, so it keeps its
				// old place until PositionText runs again.
				textMesh.Text = text;
			}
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
			if (currentSprite != null)
			{
				// Only the sprite showing at that moment is stretched, using the new width as its
				// x scale factor.
				currentSprite.transform.localScale = new Vector3(base.Width, 1f, 1f);
			}
		}
	}
	public static TextToggleButton CreateNew(float _width, float _height, string _text)
	{
		return CreateNew(_width, _height, _text, "fonts/Arial 32");
	}

	// signatures for numbered textures. Takes the texture id of the toggle icon
	public static TextToggleButton CreateNew(float _width, float _height, string _text, int _toggleIcon, string _fontPath)
	{
		TextToggleButton oButton = CreateNew(_width, _height, _text, _fontPath);
		// The numbered helper icon is 1 by 1 unit and starts hidden; MouseOut positions and shows
		// it.
		oButton.toggleHelperSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleIcon, 1f, 1f);
		oButton.AddChild(oButton.toggleHelperSprite);
		oButton.toggleHelperSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		oButton.toggleHelperSprite.Visible = false;

		return oButton;
	}
	public static TextToggleButton CreateNew(float _width, float _height, string _text, int _toggleIcon)
	{
		TextToggleButton oButton = CreateNew(_width, _height, _text);
		oButton.toggleHelperSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleIcon, 1f, 1f);
		oButton.AddChild(oButton.toggleHelperSprite);
		oButton.toggleHelperSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		oButton.toggleHelperSprite.Visible = false;

		return oButton;
	}
	// width & height in units. Tried to make it in pixels but fonts are actually in units, so it's just easier this way
	public static TextToggleButton CreateNew(float _width, float _height, string _text, string _fontPath)
	{
		GameObject oObj = new GameObject("TextToggleButton");
		TextToggleButton oButton = (TextToggleButton)oObj.AddComponent(typeof(TextToggleButton));
		oButton.normalTexture = "textures/UI/buttons/buttonFrame";
		oButton.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
		oButton.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
		oButton.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";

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

		// The toggled look reuses the clicked frame texture.
		oButton.toggleSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(oButton.clickedTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		oButton.AddChild(oButton.toggleSprite);
		oButton.toggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		oButton.toggleSprite.Visible = false;

		oButton.currentSprite = oButton.normalSprite;

		ButtonAttach oAttach = (ButtonAttach)oButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		oButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		oAttach.Button = oButton;

		oButton.textMesh = TextMeshBase.CreateNew(_fontPath);
		oButton.AddChild(oButton.textMesh);
		oButton.Text = _text;

		// The fields are written directly, bypassing the Width setter and its sprite scaling.
		oButton.width = _width;
		oButton.height = _height;

		oButton.PositionText();

		return oButton;
	}

	// just sets text linearized on the inside of whatever width we are
	protected virtual void PositionText()
	{
		float extraOffset = 0;
		if (toggleHelperSprite != null)
		{
			// With a helper icon the centring box shrinks by 1.6, which moves the text 0.8 left.
			// For example, width 6 and text width 2 give x 2 without the icon and 1.2 with it.
			extraOffset = -1.6f;
		}

		textMesh.transform.localPosition = new Vector3((width + extraOffset) / 2f - textMesh.Width / 2f, height - (height / 2f - textMesh.Height / 2f), -.2f);
	}
	public override void MouseOut()
	{
		base.MouseOut();
		if (toggleHelperSprite != null)
		{
			if (toggledOn)
			{
				toggleHelperSprite.Visible = true;
				// The icon sits 1.2 in from the right and is vertically centred on its 1-unit
				// height, e.g. width 6 and height 2 give (4.8, 0.5).
				toggleHelperSprite.transform.localPosition = new Vector3(Width - 1.2f, Height / 2f - .5f, -0.1f);
			}
			else
			{
				toggleHelperSprite.Visible = false;
			}
		}
		// On a disabled button, the text material colour is set to white after the base mouse-out
		// runs.
		if (!buttonEnabled)
		{
			textMesh.renderer.material.color = new Color(1, 1, 1);
		}
	}
	public override void LookDisabled()
	{
		base.LookDisabled();
		// The grey is written to the renderer's material colour, not to DefaultColor as TextButton
		// does.
		textMesh.renderer.material.color = new Color(.5f, .5f, .5f);
	}
}
