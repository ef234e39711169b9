using UnityEngine;

public class QuestPanel : InfoPanelBase 
{
	public TextMeshBase signText;

	public TextMeshBase itemName;

	public SpriteBase itemPortrait;
	
	public ButtonBase readButton;

	public QuestInteraction parent;
	
	/// <summary>
	/// Set up the the type of destruction to use for this panel
	/// </summary>	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Quest panel is removed automatically when the player moves.
		RemoveOn = RemoveOnEnum.MoveEvent;
	}
	
	/// <summary>
	/// Create new instance of this class.
	/// </summary>	
	public static QuestPanel CreateNew(QuestInteraction _parent)
	{
		GameObject go = new GameObject();
		QuestPanel pMain = (QuestPanel)go.AddComponent(typeof(QuestPanel));
		pMain.parent = _parent;
		pMain.PopulatePanel();
		pMain.RefreshPanel();
		
		return pMain;
	}	
	
	/// <summary>
	/// Create all the widgets for this panel.
	/// </summary>		
	protected override void PopulatePanel()
	{
		// set the base for the side menu (via sprite)
		SpriteBase backGroundSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29697, 6.9333334f, 9.6f);
		SetBackground(backGroundSprite);	

		// create the portrait
		itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(parent.Graphic, 2, 2);
		AddChild(itemPortrait);
		Vector3 pos = new Vector3(2.5666666f, 6.2666666f, -0.5f);
		itemPortrait.transform.localPosition = pos;

		// create the text box
		signText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		AddChild(signText);
		signText.Width = 5.6f;
		signText.Text = "!#0.24,0.12,0#!" + parent.description;
		signText.transform.localPosition = 
			new Vector3(0.8333333f,
			            9-3.8333333f,
			            -1);
		
		// create the buttons to sign that text
		readButton = PaperTextButton.CreateNew(5.6f, 1.0f, parent.verb, 1);
		
		// The event type fired on release comes from the quest, so each quest decides what the
		// button does.
		readButton.AddEvent(MouseEventType.mouseRelease, parent.questEventType, parent);
		AddChild(readButton);
		
		Vector3 buttonPos = new Vector3();
		buttonPos.x = 1.0f;
		buttonPos.y = 1;
		buttonPos.z = -1.0f;
		readButton.transform.localPosition = buttonPos;
	}
	
	/// <summary>
	/// Interact with the panel
	/// </summary>	
	public override void PlayerInteract()
	{
		base.PlayerInteract();
		
		if (readButton.ButtonEnabled)
		{
			readButton.FireEvent(MouseEventType.mouseRelease);
		}
	}
	
	/// <summary>
	/// Update the panel.
	/// </summary>		
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		// The read button is always enabled on refresh, so PlayerInteract always fires it.
		readButton.ButtonEnabled = true;
	}	
}
