using UnityEngine;

public class ClassChoicePanel : InfoPanelBase
{
	public ToggleButton WarriorButton;
	public ToggleButton tba1Btn;
	public ToggleButton tba2Btn;
	public ToggleButton tba3Btn;
	public ToggleButton tba4Btn;
	public ToggleButton tba5Btn;
	public DDGameObject bgImg;
	
	protected override void SetupDDGameObject ()
	{
		base.SetupDDGameObject ();
		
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
	
	/// <summary>
	/// Six mutually exclusive class toggles in two columns; the Rogue button is added but disabled.
	/// </summary>
	protected override void PopulatePanel()
	{
		WarriorButton = TextToggleButton.CreateNew(4, 1, "Fighter");
		AddChild(WarriorButton);
		WarriorButton.transform.localPosition = new Vector3(3, 1, -1);
		WarriorButton.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassFighter));
		
		tba1Btn = TextToggleButton.CreateNew(4, 1, "Assassin");
		AddChild(tba1Btn);
		tba1Btn.transform.localPosition = new Vector3(3, 2.5f, -1);
		tba1Btn.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassAssassin));
		
		tba2Btn = TextToggleButton.CreateNew(4, 1, "Berserker");
		AddChild(tba2Btn);
		tba2Btn.transform.localPosition = new Vector3(3, 4, -1);
		tba2Btn.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassBerserker));
		
		tba3Btn = TextToggleButton.CreateNew(4, 1, "ClassMonk");
		AddChild(tba3Btn);
		tba3Btn.transform.localPosition = new Vector3(3, 5.5f, -1);
		tba3Btn.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassMonk));
		
		tba4Btn = TextToggleButton.CreateNew(4, 1, "Paladin");
		AddChild(tba4Btn);
		tba4Btn.transform.localPosition = new Vector3(8, 1, -1);
		tba4Btn.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassPaladin));
		
		tba5Btn = TextToggleButton.CreateNew(4, 1, "Rogue");
		AddChild(tba5Btn);
		tba5Btn.transform.localPosition = new Vector3(8, 2.5f, -1);
		tba5Btn.AddEvent(MouseEventToggles.toggledOn, typeof(ClassChoiceEvent), typeof(ClassRogue));
		tba5Btn.ButtonEnabled = false;


		// Grouping the buttons lets only one class stay toggled on.
		ToggleButtonGroup toggles = new ToggleButtonGroup();
		toggles.AddButton(WarriorButton);
		toggles.AddButton(tba1Btn);
		toggles.AddButton(tba2Btn);
		toggles.AddButton(tba3Btn);
		toggles.AddButton(tba4Btn);
		toggles.AddButton(tba5Btn);
		
		SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 100, 100), 10, 9);
		
		// Clicks Fighter at start so a class is selected by default.
		WarriorButton.FireEvent(MouseEventType.mouseClick);
	}
	
	public override void RefreshPanel ()
	{
		base.RefreshPanel ();
	}
}
