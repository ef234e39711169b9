/*
 * Shows a boss speech bubble when a RevealEvent uncovers the cell holding a Glenrick enemy, with a
 * single OK button that raises no event. No state is kept, so each qualifying reveal shows it
 * again.
 */
using System.Collections.Generic;
using Ionic.Zlib;
using UnityEngine;

// Glenrick - speaks when revealed
public class GlenrickSubDungeonHandler : GameEventHandler {

	public GlenrickSubDungeonHandler() : base(5) {
		typeList.Add(typeof(RevealEvent));
	}
	
	public virtual void ProcessGameEvent (RevealEvent _event) {		
		// Exact type match, so subclasses of Glenrick do not trigger the speech.
		if (GameManager.gridManager.CurrentGrid.IsEnemy(_event.xGridPos, _event.yGridPos) && (GameManager.gridManager.CurrentGrid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(Glenrick))) {
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = string.Empty;
			text = TextManager.getTextManager().GetText("EnemyBossSpeech_Glenrick");

			string portraitPath = "textures/Portraits/Monster/Glenrick";
			SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite(portraitPath, new Vector4(0.0f, 0.0f, 128.0f, 128.0f), 2.0f, 2.0f);
			// Cell centre in world space: a reveal at (4,6) on a grid placed at (10,0) puts the
			// bubble at (14.5, 6.5).
			Vector2 bubblePosition = new Vector2((float)_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 
				(float)_event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

			PaperTextButton button = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("System_Button_OK"), 2);
			buttons.Add(button);

			SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, buttons, portrait, ImageAlign.left, 
					bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		}
	}
}
