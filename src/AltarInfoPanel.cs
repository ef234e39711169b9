using UnityEngine;

public class AltarInfoPanel : InfoPanelBase{
	public TextMeshBase godText;       // Name of the god whose altar this is
	public TextMeshBase altarText;     // Fixed text heading "Altar to..."
	public ButtonBase pickButton;      // Pick God option
	public ButtonBase destroyButton;   // Desecrate option
	public SpriteBase altarPortrait;   // Mini, 2x2, altar image
	public AltarInteraction altar;     // Reference back to the altar the player's clicked on

	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();
		// The panel closes when the player moves.
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	public static AltarInfoPanel CreateNew(AltarInteraction _altar) {
		GameObject newobject = new GameObject();
		AltarInfoPanel comp = (AltarInfoPanel)newobject.AddComponent(typeof(AltarInfoPanel));
		comp.altar = _altar;

		// Populate must come before Refresh, which reads pickButton and destroyButton.
		comp.PopulatePanel();
		comp.RefreshPanel();

		return comp;
	}

	protected override void PopulatePanel() {
		// background "sign" for altar info
		SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29698, 6.9333334f, 9.6f);
		SetBackground(background);
		spriteNumber = 2;
		
		// the altar's "mini" portrait
		altarPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(altar.Graphic, 2, 2);
		AddChild(altarPortrait);
		Vector3 t = new Vector3(2.4f, 4.5333333f, -0.5f);
		altarPortrait.transform.localPosition = t;
		
		// fixed info textbits
		altarText = TextMeshBase.CreateNew("fonts/DDCalli_24");
		altarText.Text = "!#0.2,0.16,0.2#!" + TextManager.getTextManager().GetText("UI_Altar_Heading");        
		AddChild(altarText);
		altarText.transform.localPosition = new Vector3(Width / 2 - altarText.Width / 2, 9.2f, -1);

		// god name
		godText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		godText.Text = altar.god.Name;
		AddChild(godText);
		
		godText.transform.localPosition = new Vector3(Width / 2 - godText.Width / 2, 7.6f, -1);

		// the commands you can do at an altar
		pickButton = PaperTextButton.CreateNew(4.5f, 1.1f, TextManager.getTextManager().GetText("God_Worship"), 0);
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(UIGodMenuEvent), new object[] { altar.god });
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(1, 2.64f, -0.5f);

		destroyButton = PaperTextButton.CreateNew(4.5f, 1.1f, TextManager.getTextManager().GetText("God_Desecrate"), 2);
		// The Jehora altar gets an extra warning before the shared confirm text.
		if (altar.god.GetType() == typeof(GodJehoraJeheyu)) {
			destroyButton.AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent), new object[] {
				TextManager.getTextManager().GetText("God_Desecrate_Choice_Jehora")+ TextManager.getTextManager().GetText("God_Desecrate_Choice"),
				typeof(AltarSmashEvent),
				new object[3]{GameManager.player, altar, true}
			});
		} else {
			destroyButton.AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent), new object[] {
				TextManager.getTextManager().GetText("God_Desecrate_Choice"),
				typeof(AltarSmashEvent),
				new object[3] { GameManager.player, altar, true }
			});
		}
		AddChild(destroyButton);
		destroyButton.transform.localPosition = new Vector3(1.8f, 1.24f, -0.5f);

		// the tab image is the altar's own sprite
		tabImageNum = altar.SpriteNum;
	}

	//Have the player interact with the top option
  public override void PlayerInteract() {
    base.PlayerInteract();
    // Space or Return only worships when the button is enabled.
    if (pickButton.ButtonEnabled) {
      pickButton.FireEvent(MouseEventType.mouseRelease);
    }
  }

	//Disable the options that can't be used at this altar
  public override void RefreshPanel() {
    base.RefreshPanel();
    // Once desecrated, the altar cannot be picked; the button is never re-enabled here.
    if (altar.isDesecrated) {
      pickButton.ButtonEnabled = false;
    }
    bool destroyEnabled = true;
    // Desecrating needs a BaseGodHandler and this god's own handler must be absent.
    if (EventManager.GetHandlerByType(typeof(BaseGodHandler)) == null) {
      destroyEnabled = false;
    }
    if (EventManager.GetHandlerByType(altar.god.HandlerType) != null) {
      destroyEnabled = false;
    }
    if (altar.isDesecrated) {
      destroyEnabled = false;
    }
    destroyButton.ButtonEnabled = destroyEnabled;

    // Special case for the Pactmaker's altar
    if (altar.god.GetType() == typeof(GodPactmaker)) {
      // y 63 puts the button far above the panel, so it cannot be seen or clicked.
      destroyButton.transform.localPosition = new Vector3(2.5f, 63, -1);
    }
  }

}
