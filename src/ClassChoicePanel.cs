/*
 * Builds a fixed class-selection panel of six text toggle buttons, each raising a ClassChoiceEvent
 * with its class type when toggled on. The buttons sit in two columns, all join one
 * ToggleButtonGroup, and the panel gets a framed background; the rogue button starts disabled.
 * CreateNew makes the GameObject, populates it and refreshes it. Population ends by clicking the
 * fighter button, so a class is chosen from the start.
 */
using UnityEngine;

public class ClassChoicePanel : InfoPanelBase
{
	public ToggleButton WarriorButton;
	public ToggleButton AssassinButton;
	public ToggleButton BerserkerButton;
	public ToggleButton MonkButton;
	public ToggleButton PaladinButton;
	public ToggleButton RogueButton;
	public DDGameObject bgImg;
	
	protected override void SetupDDGameObject ()
	{
		base.SetupDDGameObject ();
		
		// Set after the base setup so it replaces whatever RemoveOn the base assigned.
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ClassChoicePanel CreateNew()
	{
		GameObject go = new GameObject();
		ClassChoicePanel panel = (ClassChoicePanel)go.AddComponent(typeof(ClassChoicePanel));
		
		panel.PopulatePanel();

		panel.RefreshPanel();
		
		return panel;
	}
	
	protected override void PopulatePanel()
	{
		// The left column sits at x 3 with rows 1.5 apart (y 1, 2.5, 4, 5.5), and the right column
		// at x 8 reuses the first two row heights.
		WarriorButton = TextToggleButton.CreateNew(4, 1, "Fighter");
		AddChild(WarriorButton);
		WarriorButton.transform.localPosition = new Vector3(3, 1, -1);
		WarriorButton.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassFighter));
		
		AssassinButton = TextToggleButton.CreateNew(4, 1, "Assassin");
		AddChild(AssassinButton);
		AssassinButton.transform.localPosition = new Vector3(3, 2.5f, -1);
		AssassinButton.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassAssassin));
		
		BerserkerButton = TextToggleButton.CreateNew(4, 1, "Berserker");
		AddChild(BerserkerButton);
		BerserkerButton.transform.localPosition = new Vector3(3, 4, -1);
		BerserkerButton.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassBerserker));
		
		MonkButton = TextToggleButton.CreateNew(4, 1, "ClassMonk");
		AddChild(MonkButton);
		MonkButton.transform.localPosition = new Vector3(3, 5.5f, -1);
		MonkButton.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassMonk));
		
		PaladinButton = TextToggleButton.CreateNew(4, 1, "Paladin");
		AddChild(PaladinButton);
		PaladinButton.transform.localPosition = new Vector3(8, 1, -1);
		PaladinButton.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassPaladin));
		
		RogueButton = TextToggleButton.CreateNew(4, 1, "Rogue");
		AddChild(RogueButton);
		RogueButton.transform.localPosition = new Vector3(8, 2.5f, -1);
		RogueButton.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassRogue));
		RogueButton.ButtonEnabled = false;


		ToggleButtonGroup toggles = new ToggleButtonGroup();
		toggles.AddButton(WarriorButton);
		toggles.AddButton(AssassinButton);
		toggles.AddButton(BerserkerButton);
		toggles.AddButton(MonkButton);
		toggles.AddButton(PaladinButton);
		toggles.AddButton(RogueButton);
		
		SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 100, 100), 10, 9);
		
		// Pressed last, once every button has its ClassChoiceEvent and has joined the group.
		WarriorButton.FireEvent(MouseEventType.mouseClick);
	}
	
	public override void RefreshPanel ()
	{
		base.RefreshPanel ();
	}
}
