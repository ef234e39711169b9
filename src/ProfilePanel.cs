/*
 * Lists saved profiles in a popup so the player can load one, delete one or create a new one.
 * CreateNew stores the names before PopulatePanel runs. PopulatePanel makes a load button for each
 * name inside a scrolling group, each with an X child that asks for confirmation before a
 * DeleteProfileEvent. removeProfileListing takes a listing out of the group, destroys it and drops
 * the cancel button once the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProfilePanel : InfoPanelBase
{
	public List<string> profileNames;
	public List<TextButton> profileButtons;
	public TextMeshBase label;
	
	public TextButton loadButton;
	public TextButton cancelButton;
	
	public ScrollingGroup scrollGroup;
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ProfilePanel CreateNew(List<string> _profileNames)
	{
		GameObject infoPanelAsObject = new GameObject();
		ProfilePanel newPanel = (ProfilePanel)infoPanelAsObject.AddComponent(typeof(ProfilePanel));
		
		newPanel.profileNames = _profileNames;
	
		newPanel.PopulatePanel();
		newPanel.RefreshPanel();
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		return newPanel;
	}

	protected override void PopulatePanel()
	{
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 10, 12);
		// With width 10 and height 12 the corner lands at (5, 4), which puts the panel's centre at
		// (10, 10).
		transform.position = new Vector3(10 - Width/2, 10 - Height/2, transform.position.z);
		
		label = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(label);
		label.Text = textManager.GetText("System_ProfileChange");
		label.transform.localPosition = new Vector3(((Width/2) - (label.Width/2)), (Height - 0.5f), -0.1f);
		
		FileIO fileIO = new FileIO();
		
		int curPos = 0;
		
		scrollGroup = ScrollingGroup.CreateNew(8, 7, 7);
		AddChild(scrollGroup);
		// Puts the scroll group centred below the label, with a 0.5 gap.
		scrollGroup.transform.localPosition = new Vector3(((Width/2) - (scrollGroup.Width/2)), this.label.transform.localPosition.y - label.Height - scrollGroup.Height - 0.5f, -0.1f);
		
		// Stays true only when profileNames is empty; then no cancel button is made, and creating
		// a profile is the only way out.
		bool notDeletable = true;
		foreach (string saveFile in profileNames)
		{
			TextButton loadSave = TextButton.CreateNew(6, 1, saveFile);
			scrollGroup.AddScrollObject(loadSave);
			loadSave.AddEvent(MouseEventType.mouseClick, typeof(RestartWithProfileEvent), saveFile);			
			
			TextButton deleteButton = TextButton.CreateNew(1, 1, "X");
			loadSave.AddChild(deleteButton);
			deleteButton.transform.localPosition = new Vector3(loadSave.transform.localPosition.x + loadSave.Width, 0, 0);
			// The confirmation carries the delete event and its arguments: the profile name, this
			// panel and the listing button, which removeProfileListing can later take out.
			deleteButton.AddEvent(MouseEventType.mouseClick, typeof(ConfirmChoiceEvent), "Are you sure you want to delete this profile?", typeof(DeleteProfileEvent), new object[] { saveFile, this, loadSave });

			curPos++;
			notDeletable = false;
		}
		
		loadButton = TextButton.CreateNew(5.5f, 1, textManager.GetText("Kingdom_profile_create"));
		AddChild(loadButton);
		loadButton.transform.localPosition = new Vector3(0.5f, 0.5f, -0.2f);
		loadButton.AddEvent(MouseEventType.mouseClick, typeof(UIClosePanelEvent), this);
		loadButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowProfileCreatePanelEvent));
		
		if (!notDeletable)
		{
			cancelButton = TextButton.CreateNew(3, 1, textManager.GetText("Kingdom_cancel_button"));
			AddChild(cancelButton);
			cancelButton.transform.localPosition = new Vector3(loadButton.transform.localPosition.x + loadButton.Width + 0.5f, 0.5f, -0.2f);
			cancelButton.AddEvent(MouseEventType.mouseClick, typeof(UIClosePanelEvent), this);
		}
	}
		
	public override void RefreshPanel()
	{
		base.RefreshPanel();
	}
	
	public void removeProfileListing(DDGameObject _object)
	{
		scrollGroup.RemoveScrollObject(_object);
		_object.Destroy();
		
		// if we have removed our last save
		if (scrollGroup.Count < 1)
		{
			// cancelButton exists here, because a listing can be removed only if one was created,
			// and creating one also created the cancel button.
			cancelButton.Destroy();
		}
	}
}
