/*
 * Drives a fountain dialogue that either grants the player SanguineEffect or, if the player
 * already has it, fully restores them. A BloodFountainEvent opens the offer. A player without the
 * effect sees a second prompt (BloodFountainEvent02) before BloodFountainConfirmEvent applies the
 * result, while one who has it goes straight to the confirm step. Confirming sets triggered, after
 * which BloodFountainEvent shows nothing. Every bubble uses the same portrait sprite and the fixed
 * grid cell (2,2).
 */
using System.Collections.Generic;
using Ionic.Zlib;
using UnityEngine;

// Blood Fountain - Sanguine - Restore Health
public class BloodFountainHandler : GameEventHandler {

	/// <summary>
	/// Left at its default false by the constructor; only the confirm step sets it.
	/// </summary>
	private bool triggered;
	
	public BloodFountainHandler() : base(5) {
		typeList.Add(typeof(BloodFountainEvent));
		typeList.Add(typeof(BloodFountainEvent02));
		typeList.Add(typeof(BloodFountainConfirmEvent));
	}

	public virtual void ProcessGameEvent (BloodFountainEvent _event) {		
		// Gates only the opening offer; the BloodFountainEvent02 and confirm handlers have no such
		// check.
		if (!triggered) {
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = string.Empty;
			text = TextManager.getTextManager().GetText("DungeonSign_BloodFountain");

			SpriteBase portrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16399, 1, 1);
			Vector2 bubblePosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 2);

			// The No button has no event attached, so it raises nothing.
			PaperTextButton button1 = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("No"), 2);
			buttons.Add(button1);
			PaperTextButton button2 = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("Yes"), 2);
			// The effect is checked while the offer is built, and the result decides which event
			// the Yes button will raise.
			if (GameManager.player.Effects.CheckEffect(typeof(SanguineEffect))) {
				button2.AddEvent(MouseEventType.mouseRelease, typeof(BloodFountainConfirmEvent));
			} else {
				button2.AddEvent(MouseEventType.mouseRelease, typeof(BloodFountainEvent02));
			}
			buttons.Add(button2);

			SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, buttons, portrait, ImageAlign.left, 
					bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		}
	}
	
	public virtual void ProcessGameEvent (BloodFountainEvent02 _event) {		
		List<ButtonBase> buttons = new List<ButtonBase>();
		string text = string.Empty;
		text = TextManager.getTextManager().GetText("DungeonSign_BloodFountain02");

		SpriteBase portrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16399, 1, 1);
		Vector2 bubblePosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 2);

		PaperTextButton button1 = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("No"), 2);
		buttons.Add(button1);
		PaperTextButton button2 = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("Yes"), 2);
		button2.AddEvent(MouseEventType.mouseRelease, typeof(BloodFountainConfirmEvent));
		buttons.Add(button2);

		SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, buttons, portrait, ImageAlign.left, 
				bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
	}
	
	public virtual void ProcessGameEvent (BloodFountainConfirmEvent _event) {		
		Vector2 bubblePosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 2);
		SpriteBase portrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16399, 1, 1);
		
		triggered = true;
		// Re-checked here rather than taken from the button choice: with the effect the player is
		// fully regenerated, otherwise the effect is added and nothing is restored.
		if (GameManager.player.Effects.CheckEffect(typeof(SanguineEffect))) {
			EventManager.AddEvent(new PlayerFullRegenEvent(GameManager.player));
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_BloodFountain_Confirm02"), portrait, ImageAlign.left, 
				bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		} else {
			GameManager.player.Effects.AddEffect(typeof(SanguineEffect));
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_BloodFountain_Confirm"), portrait, ImageAlign.left, 
				bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
	}
}
