/// <summary>
/// Shows the Marwood boss's speech when MarwoodEvent fires: it records the actor's level in myGrid
/// and pops up a bubble with the boss portrait and a single OK button.
/// </summary>
public class PanLabyrinthHandler : GameEventHandler
{
	private GridLevel myGrid;

	public PanLabyrinthHandler()
		: base(5)
	{
		typeList.Add(typeof(MarwoodEvent));
	}

	public virtual void ProcessGameEvent(MarwoodEvent _event)
	{
		myGrid = _event.actor.ParentLevel;
		System.Collections.Generic.List<ButtonBase> list = new System.Collections.Generic.List<ButtonBase>();
		string text = string.Empty;
		text = TextManager.getTextManager().GetText("EnemyBossSpeech_Marwood");
		SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
		// Centre of the actor's cell in world space, found as cell index plus half a cell plus the
		// grid's offset, so (3,2) on a grid at (10,0) becomes (13.5, 2.5).
		UnityEngine.Vector2 anchorPos = new UnityEngine.Vector2((float)_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		PaperTextButton paperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_OK"), 2, "fonts/DDCalli_18");
		list.Add(paperTextButton);
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, list, portrait, ImageAlign.left, anchorPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
	}
}
