/*
 * Shows a centred popup where the player types a name for a new profile. The Create button and the
 * Return key run the same checks: the name must be 1 to 99 characters long and must pass
 * FileIO.IsValidFilename. If both checks pass, a CreateNewProfileEvent is queued. If either fails,
 * filenameError is set, and later OnGUI passes keep an "Invalid Name" label drawn in red.
 */
using UnityEngine;

public class ProfileCreatePanel : InfoPanelBase
{
	public string profileName;
	public bool filenameError;
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ProfileCreatePanel CreateNew()
	{
		GameObject infoPanelAsObject = new GameObject();
		ProfileCreatePanel newPanel = (ProfileCreatePanel)infoPanelAsObject.AddComponent(typeof(ProfileCreatePanel));
		
		newPanel.PopulatePanel();
		newPanel.RefreshPanel();
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		return newPanel;
	}
	
	
	protected override void PopulatePanel()
	{
		profileName = string.Empty;
	
		float width = 10.000001f;
		float height = 4f;		
		Vector3 middlePosition = Camera.mainCamera.ScreenToWorldPoint(new Vector3((int)(Camera.mainCamera.pixelWidth / 2f), (int)(Camera.mainCamera.pixelHeight / 2f), 0));
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), width, height);
		// Centred the same way as the login panel, but the current z is kept.
		transform.position = new Vector3(middlePosition.x - width/2, middlePosition.y - height/2, transform.position.z);
	}
	
	public void OnGUI()
	{
		if (!isBehind)
		{
			GUIStyle redText = new GUIStyle();
			redText.normal.textColor = Color.red;
			
			int w = 300;
			int h = 120;
			// Centres a 300 by 120 pixel form on the screen.
			int x = (int)(Camera.mainCamera.pixelWidth / 2f) - w/2;
			int y = (int)(Camera.mainCamera.pixelHeight / 2f) - h/2;
			GUI.Label(new Rect(x + 20, y + 20, 100, 100), "Profile Name");
			profileName = GUI.TextField(new Rect(x + 100, y + 20, 180, 20), profileName);
			
			if (GUI.Button(new Rect(x + 100, y + 50, 100, 30), "Create"))
			{
				// An empty name or one of 100 or more characters fails before the filename check
				// runs.
				if ((profileName.Length > 0) && (profileName.Length < 100))
				{
					if (FileIO.IsValidFilename(profileName))
					{
						EventManager.AddEvent(new CreateNewProfileEvent(profileName));
					}
					else
						filenameError = true;
				}
				else
					filenameError = true;
			}
	
			if (filenameError)
			{
				GUI.Label(new Rect(x + 20, y + 90, 100, 100), "Invalid Name", redText);
			}
			
			// enter to return
			if (Event.current.type == EventType.KeyUp)
			{
				// Repeats the Create button's checks so that Return behaves the same way.
				if (Event.current.keyCode == KeyCode.Return)
				{
					if ((profileName.Length > 0) && (profileName.Length < 100))
					{
						if (FileIO.IsValidFilename(profileName))
						{
							EventManager.AddEvent(new CreateNewProfileEvent(profileName));
						}
						else
							filenameError = true;
					}
					else
						filenameError = true;					
				}
			}			
		}
	}

}
