/*
 * Runs a one-time meeting with the event's actor. The first BankSubDungeonEvent shows a speech
 * bubble with a single answer button and hands the player a LedgerItem. Every later
 * BankSubDungeonEvent only shows a confirmation bubble. The triggered flag is the only state, so
 * the ledger is given once per handler instance.
 */
using System.Collections.Generic;
using Ionic.Zlib;
using UnityEngine;

// secret option in bank - gives one ledger
public class BankSubDungeonHandler : GameEventHandler {

	private bool triggered;
	
	public BankSubDungeonHandler() : base(5) {
		typeList.Add(typeof(BankSubDungeonEvent));
		triggered = false;
	}

	public virtual void ProcessGameEvent (BankSubDungeonEvent _event) {		
		if (!triggered) {
			triggered = true;
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_VolschenkMeet");
			SpriteBase portrait = _event.actor.GetPortrait(2.0f, 2.0f);
			Vector2 bubblePosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			
			PaperTextButton button = PaperTextButton.CreateNew(3.0f, 1.0f, TextManager.getTextManager().GetText("DungeonSign_VolschenkYes"), 2);
			// Pressing the button raises BankSubDungeonEvent again with the same actor; triggered
			// is already true by then, so that event takes the else branch and shows the
			// confirmation.
			button.AddEvent(MouseEventType.mouseRelease, typeof(BankSubDungeonEvent), new object[] { _event.actor });
			buttons.Add(button);
			
			SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, buttons, portrait, ImageAlign.left, 
					bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
			// Queued straight after the popup, so the item is granted on the first event itself,
			// whether or not the button is ever pressed.
			EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new LedgerItem()));
		} else {
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_VolschenkConfirm");
			SpriteBase portrait = _event.actor.GetPortrait(2.0f, 2.0f);
			Vector2 bubblePosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

			SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, 
					bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		}
	}
}
