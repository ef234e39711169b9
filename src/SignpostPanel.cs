/*
 * Builds the info panel shown for a signpost. CreateNew adds the component to a new GameObject and
 * stores the sign. It then calls PopulatePanel and RefreshPanel, so the sign must already be set
 * when PopulatePanel reads sign.Graphic for the portrait. The Read button queues a
 * UIShowSignSpeechBubbleEvent carrying this panel, whether it is clicked or fired through
 * PlayerInteract.
 */
using UnityEngine;

public class SignpostPanel : InfoPanelBase {

	public TextMeshBase signText;
	public TextMeshBase itemName;
	public SpriteBase itemPortrait;
	public PaperTextButton readButton;
	public SignpostInteraction sign;
	public InfoPanelBase attachedPanel;

	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();
		// Removal is tied to move events, unlike the speech bubble and toasts in this document,
		// which use Never.
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	public static SignpostPanel CreateNew(SignpostInteraction _sign) 
	{
		GameObject temp = new GameObject();
		SignpostPanel thisPanel = (SignpostPanel) temp.AddComponent(typeof(SignpostPanel));

		thisPanel.sign = _sign;

		thisPanel.PopulatePanel();
		thisPanel.RefreshPanel();

		return thisPanel;
	}

	protected override void PopulatePanel() {
		SpriteBase bg = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29706, 6.9333334f, 9.6f);
		SetBackground(bg);
		spriteNumber = 10;

		itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(sign.Graphic, 2f, 2f);
		AddChild(itemPortrait);
		Vector3 newPos = new Vector3(2.5666666f, 6.266667f, -0.5f);
		itemPortrait.transform.localPosition = newPos;

		signText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		AddChild(signText);
		signText.Width = 5.6f;
		
		// The font-specific markup prefix is kept in front of the localized blurb text.
		signText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("Signpost_Blurb");
		signText.transform.localPosition = new Vector3(0.8333333f, 5.4666667f, -1f);

		readButton = PaperTextButton.CreateNew(3f, 1.1f, TextManager.getTextManager().GetText("Signpost_Read"), 0);
		// The event is created with this panel as its only argument, giving its handler access to
		// the panel and its sign field.
		readButton.AddEvent(MouseEventType.mouseRelease, typeof(UIShowSignSpeechBubbleEvent), new object[] {this});
		AddChild(readButton);
		readButton.transform.localPosition = new Vector3(3.1666667f, 1.5f, -1f);

		tabImageNum = 3082;
	}

	public override void PlayerInteract() {
		base.PlayerInteract();

		// Keyboard or other interaction goes through the same mouse-release event as a click, and
		// only while the button is enabled.
		if (readButton.ButtonEnabled) {
			readButton.FireEvent(MouseEventType.mouseRelease);
		}
	}

}
