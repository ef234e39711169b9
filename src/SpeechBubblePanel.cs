/*
 * Shows one or more messages in a speech bubble that points at a world anchor. CreateNew stores
 * the messages, buttons, image and anchor, then calls PopulatePanel, which builds the child
 * objects and picks a direction if none was given. RefreshPanel sizes a grid around the text,
 * buttons and image, and sets the background to that grid. It then calls SetDestination, which
 * places the body inside a 20 by 20 area and chooses an arrow sprite that still points at the
 * anchor. Update closes button-less bubbles on any click or Space release.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpeechBubblePanel : InfoPanelBase {

	/// <summary>
	/// World point the arrow should touch; SetDestination reads it for both placement and the
	/// direction tests.
	/// </summary>
	public Vector2 anchor;
	public Vector2 anchorOffset;
	public SpriteBase anchorSprite;
	public string anchorSpriteName_Final;
	public string anchorSpriteName_LR;
	public string anchorSpriteName_UD;
	public string bodySpriteName;
	public int bodySpriteBorder;
	/// <summary>
	/// Index into the arrow sprite numbers: 0 to 3 for up or down, 4 to 7 for left or right, and -1
	/// if no direction matched.
	/// </summary>
	public int anchorSpriteNumber;
	public int anchorSpriteNumberOffset;
	public SpeechBubbleAlign bubbleAlignment;
	public SpeechBubbleType bubbleType;
	
	public float bodyOffset;
	private Vector3 destination;
	private Vector3 anchorDestination;
	private Vector4 anchorUVs;
	private Vector4 bodySpriteUVs;
	/// <summary>
	/// Padding used around the text, between buttons and around the image.
	/// </summary>
	protected float edgeMargin = 0.55f;
	public TextMeshBase msgText;
	public TextButton moreButton;
	public List<ButtonBase> buttons;
	public SpriteBase image;
	public ImageAlign imageAlignment;
	protected float textWidth;

	public List<string> messages;

	/// <summary>
	/// Selects the entry of messages shown by RefreshPanel; it must stay within the list, or the
	/// indexer throws.
	/// </summary>
	public int messageIndex;

	public float MaxTextWidth {
		// Setting the width relayouts at once, but the direction picked in PopulatePanel is not
		// picked again.
		set { textWidth = value; RefreshPanel(); }
	}

	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
		// RemoveOn is also forced to Never in PopulatePanel and RefreshPanel whenever buttons
		// exist.
		InvisibleWhenBlocked = true;
	}

	/// <summary>
	/// The convenience overloads wrap a single message in a list and substitute an empty button
	/// list, all ending in the last overload.
	/// </summary>
	public static SpeechBubblePanel CreateNew(string _message, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign = SpeechBubbleAlign.none, SpeechBubbleType _bubbleType = SpeechBubbleType.speech) 
	{
		List<string> tempList = new List<string>();
		tempList.Add(_message);
		return (CreateNew(tempList, new List<ButtonBase>(), _image, _alignment, _anchor, _bubbleAlign, _bubbleType));
	}

	public static SpeechBubblePanel CreateNew(string _message, List<ButtonBase> _buttons, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign = SpeechBubbleAlign.none, SpeechBubbleType _bubbleType = SpeechBubbleType.speech) 
	{
		List<string> tempList = new List<string>();
		tempList.Add(_message);
		return (CreateNew(tempList, _buttons, _image, _alignment, _anchor, _bubbleAlign, _bubbleType));
	}

	public static SpeechBubblePanel CreateNew(List<string> _messages, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign, SpeechBubbleType _bubbleType) 
	{
		return (CreateNew(_messages, new List<ButtonBase>(), _image, _alignment, _anchor,  _bubbleAlign, _bubbleType));
	}

	public static SpeechBubblePanel CreateNew(List<string> _messages, List<ButtonBase> _buttons, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign, SpeechBubbleType _bubbleType) 
	{
		GameObject temp = new GameObject();
		SpeechBubblePanel thisPanel = (SpeechBubblePanel) temp.AddComponent(typeof(SpeechBubblePanel));

		// The caller's lists are kept, not copied, so PopulatePanel's later append of the more
		// button changes the list passed in.
		thisPanel.messages = _messages;
		thisPanel.buttons = _buttons;
		thisPanel.image = _image;
		thisPanel.imageAlignment = _alignment;
		thisPanel.anchor = _anchor;
		// Set before PopulatePanel because msgText copies this colour when it is created.
		thisPanel.TextDefaultColor = Color.black;
		// Default width of 13 is in place before PopulatePanel's direction test reads textWidth.
		thisPanel.textWidth = 13f;
		thisPanel.bubbleAlignment = _bubbleAlign;
		thisPanel.bubbleType = _bubbleType;

		thisPanel.PopulatePanel();
		thisPanel.RefreshPanel();

		thisPanel.Visible = true;

		thisPanel.name = "SpeechBubblePanel";

		return thisPanel;
	}

	protected override void PopulatePanel() {
		base.PopulatePanel();
		transform.position = new Vector3(5.5f, 4f, -15f);

		msgText = TextMeshBase.CreateNew();
		msgText.DefaultColor = this.TextDefaultColor;
		AddChild(msgText);
		msgText.transform.localPosition = new Vector3(edgeMargin, 0.45f, -2f);

		// Every caller button closes the bubble on release. This loop runs before the more button
		// is added, so that button does not get a close handler here.
		foreach (ButtonBase button in buttons) {
			AddChild(button);
			button.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] {this});
		}

		// With a single message there is no more button. With several, clicks queue
		// UIadvanceSpeechBubbleEvent until RefreshPanel switches the button to close on the last
		// message.
		if (messages.Count > 1) {
			moreButton = TextButton.CreateNew(4f, 1f, textManager.GetText("System_Button_more"));
			moreButton.AddEvent(MouseEventType.mouseClick, typeof(UIadvanceSpeechBubbleEvent), new object[] {this});
			buttons.Add(moreButton);
			AddChild(moreButton);
		}

		if (image != null) {
			AddChild(image);
		}

		// Later tests override earlier ones, so left beats right and right beats up or down.
		// Example: anchor (0.5, 12) becomes down because y > 10, then right because x < 1. A
		// textWidth under 8 also forces right unless x > 18.
		if (bubbleAlignment == SpeechBubbleAlign.none) {
			bubbleAlignment = SpeechBubbleAlign.up;
			if (anchor.y > 10f) {
				bubbleAlignment = SpeechBubbleAlign.down;
			}

			if (anchor.x < 1f || textWidth < 4f*2f) {
				bubbleAlignment = SpeechBubbleAlign.right;
			}

			if (anchor.x > 18f) {
				bubbleAlignment = SpeechBubbleAlign.left;
			}
		}

		EventManager.AddEvent(new UIRegisterPopupPanelEvent(this));

		if (buttons.Count > 0) {
			RemoveOn = RemoveOnEnum.Never;
		}
	}

	public override void RefreshPanel() {
		base.RefreshPanel();

		// Per-type art and spacing. game_event differs from speech only by its arrow textures and
		// the sprite number offset of 8. The none type has no body offset, and its anchorOffset of
		// 100 moves the arrow about 100 units away from the body.
		switch (bubbleType) {
			case SpeechBubbleType.game_event: {
				anchorSpriteName_UD = "textures/UI/panels/speechBubbleArrow";
				anchorSpriteName_LR = "textures/UI/panels/speechBubbleArrow_s";
				anchorOffset = new Vector2(0f, -0.13333334f*2f);
				anchorSpriteNumberOffset = 8;

				bodySpriteName = "textures/UI/panels/speechBubble";
				bodySpriteUVs = new Vector4(0f, 0f, 32f, 32f);
				bodySpriteBorder = 12;
				
				bodyOffset = 1f;

				break;
			}
			case SpeechBubbleType.speech: {
				anchorSpriteName_UD = "textures/UI/panels/speechBubblePoint";
				anchorSpriteName_LR = "textures/UI/panels/speechBubblePoint_s";
				anchorOffset = new Vector2(0f, -0.13333334f*2f);
				anchorSpriteNumberOffset = 0;

				bodySpriteName = "textures/UI/panels/speechBubble";
				bodySpriteUVs = new Vector4(0f, 0f, 32f, 32f);
				bodySpriteBorder = 12;

				bodyOffset = 1f;

				break;
			}
			case SpeechBubbleType.none: {
				anchorSpriteName_UD = "textures/UI/panels/speechBubblePoint";
				anchorSpriteName_LR =	"textures/UI/panels/speechBubblePoint_s";
				anchorOffset = new Vector2(100f, 100f);
				anchorSpriteNumberOffset = 0;

				bodySpriteName = "textures/UI/panels/speechBubble";
				bodySpriteUVs = new Vector4(0f, 0f, 32f, 32f);
				bodySpriteBorder = 12;

				bodyOffset = 0f;

				break;
			}
		}
				
		msgText.Width = textWidth;
		// Only the current message is laid out, so the bubble is resized each time messageIndex
		// changes and RefreshPanel runs.
		msgText.Text = messages[messageIndex];

		Vector3 boundingBox = new Vector3(msgText.Width, msgText.Height, 0);

		float x = edgeMargin;
		// Grid starts as text size plus one margin on each side. Example: width 13 gives 13 + 1.1
		// = 14.1.
		float gridWidth = boundingBox.x + edgeMargin * 2;
		float gridHeight = boundingBox.y + edgeMargin *2;

		// One 1.5-unit row is reserved below the text for buttons.
		if (buttons.Count > 0) {
			gridHeight += 1.5f;
			RemoveOn = RemoveOnEnum.Never;
		}

		// Simulates laying buttons left to right and widens and heightens the grid on overflow.
		// Example with 14.1 width and 4-wide buttons: x goes 5.1, 9.65, then 14.2 > 14.1, so the
		// height gains 1.5 and the width becomes 14.75.
		foreach (ButtonBase button in buttons) {
			x += edgeMargin + button.Width;
			if (x > gridWidth) {
				gridHeight += 1.5f;
				gridWidth = edgeMargin + x ;
			}
		}

		// The text sits one margin below the grid's top, while buttons run along the bottom from y
		// = edgeMargin.
		msgText.transform.localPosition = new Vector3(edgeMargin, gridHeight - edgeMargin, -0.2f);


		// The image adds a column to the width and can raise the height. It sits at the top left
		// with the text to its right, or at the top right with the text at the left margin.
		if (image != null) {
			gridWidth += image.Width + edgeMargin;
			gridHeight = Mathf.Max(gridHeight, image.Height + edgeMargin * 2);
			
			if (imageAlignment == ImageAlign.left) {
				image.transform.localPosition = new Vector3(edgeMargin,gridHeight - edgeMargin - image.Height,-0.2f);
				msgText.transform.localPosition = image.transform.localPosition + new Vector3(image.Width + edgeMargin, image.Height, -0.2f);
			}

			if (imageAlignment == ImageAlign.right) {
				msgText.transform.localPosition = new Vector3(edgeMargin,gridHeight - edgeMargin,-0.2f);
				image.transform.localPosition = new Vector3(gridWidth - image.Width - edgeMargin,gridHeight - edgeMargin - image.Height, -0.2f);
			}
		}

		// Buttons are placed right to left from the grid's right edge. Example: width 14.1 and a
		// 4-wide button gives x = 9.55, leaving one margin on its right. When x would go negative,
		// the layout starts a new row 1.5 higher.
		Vector3 buttonPos = new Vector3(gridWidth, edgeMargin, -0.2f);

		foreach (ButtonBase button in buttons) {
			buttonPos -= new Vector3(button.Width + edgeMargin, 0f, 0f);
			if (buttonPos.x < 0) {
				buttonPos = new Vector3(gridWidth - button.Width - edgeMargin, buttonPos.y + 1.5f, -0.2f);
			}
			button.transform.localPosition = buttonPos;
		}


		// On the last message, the more button stops advancing and closes the bubble instead, with
		// a close caption.
		if (moreButton != null && messageIndex == (messages.Count-1)) {
			moreButton.Text = textManager.GetText("Signpost_Close");
			moreButton.ClearAllEvents();
			moreButton.AddEvent(MouseEventType.mouseClick, typeof(UIClosePanelEvent), new object[] {this});
		}


		// The body is never narrower than 3 units.
		gridWidth = Mathf.Max(3f, gridWidth);

		SetBackground(bodySpriteBorder, bodySpriteName, bodySpriteUVs, gridWidth, gridHeight);

		// The background gets a collider and a SpeechBubbleAttach pointing back to this panel.
		backGround.gameObject.AddComponent(typeof(BoxCollider));
		SpeechBubbleAttach attacher = backGround.gameObject.AddComponent(typeof(SpeechBubbleAttach)) as SpeechBubbleAttach;
		attacher.Bubble = this;
		// SetDestination uses Width and Height to place and clamp the body, so it runs after the
		// background is set for the new grid.
		SetDestination();

		// Any earlier arrow is destroyed, so each refresh leaves one arrow.
		if (anchorSprite != null) {
			anchorSprite.Destroy();
		}

		if (anchorSpriteNumber >= 0) {
			// The addition binds tighter than the bitwise OR, so the combined index is OR-ed with
			// the base value. Example: down-left game_event gives 3 + 8 = 11.
			anchorSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(35840 | anchorSpriteNumber + anchorSpriteNumberOffset, 1f, 1f);
		}
		else {
			// The named-texture path runs only when SetDestination left the number at -1.
			anchorSprite = SpriteLoader.GetSpriteLoader().CreateSprite(anchorSpriteName_Final, anchorUVs, 1f, 1f);
		}

		transform.position = destination;
		AddChild(anchorSprite);
		anchorSprite.transform.localPosition = anchorDestination;

		// Called after the panel has moved to its destination.
		msgText.NormalisePosition();
	}

	/// <summary>
	/// Turns the anchor into a body position and an arrow position, keeping the body one border
	/// unit inside a 20 by 20 area. When clamping moves the body, the arrow moves the other way so
	/// it still reaches the anchor. Results go to destination, anchorDestination, anchorUVs,
	/// anchorSpriteNumber and anchorSpriteName_Final.
	/// </summary>
	public void SetDestination() {
		float x = anchor.x;
		float y = anchor.y;

		float boundingBoxX = 20f;
		float boundingBoxY = 20f;

		float border = 1f;
		float offset = bodyOffset;

		anchorSpriteName_Final = anchorSpriteName_UD;
		anchorSpriteNumber = -1;
		anchorUVs = new Vector4(0f, 0f, 30f, 30f);
		anchorDestination = new Vector3(offset, -offset, -1f);

		float mouseY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

		if (bubbleAlignment == SpeechBubbleAlign.up || bubbleAlignment == SpeechBubbleAlign.down) {
			anchorSpriteNumber = 0;

			// When the anchor is in the left half, the body extends rightwards from it. Example:
			// anchor x 8, offset 1, width 14.1 gives x 7 and overflow 2.1 past 19. The body moves
			// to 4.9 and the arrow to 3.1, which lands on 8 again.
			if (x < boundingBoxX / 2f)
			{
				x -= offset;
				if (x  + Width > (boundingBoxX-border)) {
					float diff = x  + Width - (boundingBoxX-border);
					anchorDestination = new Vector3(anchorDestination.x + diff, anchorDestination.y, anchorDestination.z);
					x -= diff;
				}
				anchorDestination = new Vector3(anchorDestination.x - anchorOffset.x, anchorDestination.y, anchorDestination.z);

				anchorSpriteNumber = 0;
			}
			else {
				// When the anchor is in the right half, the body extends leftwards and the arrow
				// sits near its right edge. If the body is pushed in from the left border, the
				// arrow moves left by the same amount.
				x = x - Width + offset;
				anchorDestination = new Vector3(Width - (offset) - border, anchorDestination.y, anchorDestination.z);
				if (x < border) {
					anchorDestination = new Vector3(anchorDestination.x - (border - x), anchorDestination.y, anchorDestination.z);
					x = border;
				}

				// Swapping the U bounds mirrors the arrow horizontally for the left-pointing case,
				// and the sprite number becomes 1.
				anchorUVs = new Vector4(anchorUVs.z, anchorUVs.y, anchorUVs.x, anchorUVs.w);
				anchorDestination = new Vector3(anchorDestination.x + anchorOffset.x, anchorDestination.y, anchorDestination.z);

				anchorSpriteNumber = 1;
			}

			// For up, the body sits offset above the anchor and is clamped below 19.
			if (bubbleAlignment == SpeechBubbleAlign.up) {

				y = y + offset;

				anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y - anchorOffset.y, anchorDestination.z);

				if (y + Height > (boundingBoxY-border)) {
					y = boundingBoxY - Height - border;
					anchorDestination = new Vector3(anchorDestination.x, 22, anchorDestination.z);
				}

			} else if (bubbleAlignment == SpeechBubbleAlign.down) {
				
				// For down, the body hangs below the anchor. The V swap flips the arrow vertically
				// and +2 selects the downward sprites.
				y = y - Height - offset;

				anchorUVs = new Vector4(anchorUVs.x, anchorUVs.w, anchorUVs.z, anchorUVs.y);
				anchorDestination = new Vector3(anchorDestination.x, Height + anchorOffset.y, anchorDestination.z);

				if (y < border) {
					y = border;
					anchorDestination = new Vector3(anchorDestination.x, -22, anchorDestination.z);
				}

				anchorSpriteNumber += 2;
			}
		}

		// Left and right follow the same pattern on the other axis, using the side arrow textures
		// and sprite numbers from 4.
		if (bubbleAlignment == SpeechBubbleAlign.left || bubbleAlignment == SpeechBubbleAlign.right) {
			
			anchorSpriteName_Final = anchorSpriteName_LR;
			anchorDestination = new Vector3(-offset, offset, anchorDestination.z);
			anchorSpriteNumber = 4;

			// When the anchor is in the lower half, the body extends upward from it. Otherwise it
			// extends downward with a vertically flipped arrow and sprite number + 1.
			if (y < boundingBoxY / 2f)
			{
				y -= offset;

				anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y  - anchorOffset.x, anchorDestination.z);

				if (y + Height > (boundingBoxY-border)) {
					anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y  + (y + Height - (boundingBoxY-border)), anchorDestination.z);
					y = boundingBoxY - Height - border;
				}
				
			}
			else {
				y = y - Height + offset;
				anchorUVs = new Vector4(anchorUVs.x, anchorUVs.w, anchorUVs.z, anchorUVs.y);
				anchorDestination = new Vector3(anchorDestination.x, Height - offset*2 + anchorOffset.x , anchorDestination.z);

				if (y < border) {
					anchorDestination = new Vector3(anchorDestination.x, anchorDestination.y - (border - (y-Height)), anchorDestination.z);
					y = border;
				}

				anchorSpriteNumber ++;
			}

			// For right, the body starts offset to the anchor's right. For left, it ends offset
			// before the anchor with a mirrored arrow and sprite number + 2.
			if (bubbleAlignment == SpeechBubbleAlign.right) {
				
				x = x + offset;

				anchorDestination = new Vector3(anchorDestination.x - anchorOffset.y, anchorDestination.y, anchorDestination.z);

				if (x + Width > (boundingBoxX-border)) {
					float diff = x + Width - (boundingBoxX-border);
					anchorDestination = new Vector3(anchorDestination.x + diff, 22, anchorDestination.z);
					x -= diff;
				}

			} else if (bubbleAlignment == SpeechBubbleAlign.left) {
				
				x = x - Width - offset;

				anchorDestination = new Vector3(Width + anchorOffset.y, anchorDestination.y, anchorDestination.z);
				anchorUVs = new Vector4(anchorUVs.z, anchorUVs.y, anchorUVs.x, anchorUVs.w);

				if (x < border) {
					anchorDestination = new Vector3(anchorDestination.x, 22, anchorDestination.z);
					x = border;
				}

				anchorSpriteNumber += 2;
			}
		}

		destination = new Vector3(x, y, transform.position.z);

		// The none type ignores the anchor and centres the body on (10, 10).
		if (bubbleType == SpeechBubbleType.none) {
			destination = new Vector3(10 - Width/2, 10 - Height/2, transform.position.z);
		}
	}

	public override void Update() {

		if (Visible) {
			if (Input.GetMouseButtonUp(0) ||  Input.GetKeyUp(KeyCode.Space)) {

				// Bubbles with any buttons, including the more button, can only be closed through
				// those buttons.
				if (buttons.Count == 0) {
					EventManager.AddEvent(new UIClosePanelEvent(this));
				}
			}
		}
	}


	/// <summary>
	/// Converts a grid cell to the world position of its centre. Example: cell (3, 4) on a level at
	/// (2, 1) gives (5.5, 5.5).
	/// </summary>
	public static Vector2 ConvertGridPos(GridLevel _level, int _xPos, int _yPos) {
		return new	Vector2((float)_xPos + 0.5f + _level.transform.position.x, (float)_yPos + 0.5f + _level.transform.position.y);
	}
}
