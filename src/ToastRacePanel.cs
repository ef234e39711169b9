/*
 * Shows a race-unlock toast: the race sprite centred at the bottom, the race name above it and the
 * localized Toast_RaceUnlock message on top, inside a framed background. PopulatePanel only
 * creates the three children at the origin. RefreshPanel sets their texts and lays them out, and
 * CreateNew calls the two in that order.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastRacePanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public TextMeshBase raceText;
	public SpriteBase image;
	public int width;
	public PlayerRace race;
	
	public ToastRacePanel()
	{
	}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ToastRacePanel CreateNew(PlayerRace _race, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject tmpObject = new GameObject();
		ToastRacePanel tmpPanel = (ToastRacePanel)tmpObject.AddComponent(typeof(ToastRacePanel));	
		
		tmpPanel.race = _race;
		
		if (_infoPanels != null)
			tmpPanel.childPanels = _infoPanels;
		else
			tmpPanel.childPanels = new List<ToastInfoPanelBase>();
		
		tmpPanel.PopulatePanel();
		tmpPanel.RefreshPanel();		
		tmpPanel.Visible = true;
		return tmpPanel;
	}
	
	protected override void PopulatePanel()
	{
		base.PopulatePanel();		
		
		msgText = TextMeshBase.CreateNew();
		AddChild(msgText);			
		msgText.transform.localPosition = new Vector3(0, 0, 0);
		
		raceText = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(raceText);			
		raceText.transform.localPosition = new Vector3(0, 0, 0);
		
		image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(race.SpriteNum, 1.0f, 1.0f);
		AddChild(image);
		image.transform.localPosition = new Vector3(0, 0, 0);
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		msgText.Text = (TextManager.getTextManager().GetText("Toast_RaceUnlock"));
		raceText.Text = race.Name;

		// This local width shadows the field. It is the wider text plus 0.9, and each child is
		// centred on its half. Example: texts 3.0 and 2.0 wide give width 3.9, so a sprite 1 wide
		// starts at x 1.45.
		float width = Mathf.Max(msgText.Width, raceText.Width) + 0.9f;
		float margin = 0.4f;
		image.LocalPosition = new Vector3 (width / 2 - image.Width/2, margin, -0.1f);
		raceText.transform.localPosition = new Vector3 (width / 2 - raceText.Width / 2, image.LocalPosition.y + image.Height + margin + raceText.Height, -0.1f);
		msgText.transform.localPosition = new Vector3 (width / 2 - msgText.Width / 2, raceText.transform.localPosition.y + margin + msgText.Height, -0.1f);
		
		SetBackground(16,"textures/UI/panels/UIFrame", new Vector4(0.0f, 0.0f, 128.0f, 128.0f), width, msgText.transform.localPosition.y + margin);
	}
}
