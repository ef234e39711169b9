/*
 * Shows a centred login popup with email and password fields. CreateNew builds the component,
 * fills it, makes it visible and registers it as a popup panel. While the panel is not behind
 * another, OnGUI redraws the form on every GUI event. Both the Login button and Return queue a
 * LoginAttemptEvent carrying the email and the password run through md5.MD5. Error text arrives
 * later through ReportLoginError and is drawn in red on the following passes.
 */
using UnityEngine;

public class LoginPanel : InfoPanelBase
{
	public string userTxt;
	public string passTxt;
	/// <summary>
	/// Starts empty so the Length check in OnGUI shows no error until ReportLoginError sets one.
	/// </summary>
	public string loginError = string.Empty;
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static LoginPanel CreateNew()
	{
		GameObject infoPanelAsObject = new GameObject();
		LoginPanel newPanel = (LoginPanel)infoPanelAsObject.AddComponent(typeof(LoginPanel));
		
		newPanel.PopulatePanel();
		newPanel.RefreshPanel();
		newPanel.Visible = true;
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		return newPanel;
	}
	
	
	protected override void PopulatePanel()
	{
		userTxt = string.Empty;
		passTxt = string.Empty;
	
		float width = 13.333334f;
		float height = 6.666667f;		
		// This is the world point at the screen's centre pixel; subtracting half the 13.33 by 6.67
		// size puts the panel's corner there, so the panel is centred.
		Vector3 middlePosition = Camera.mainCamera.ScreenToWorldPoint(new Vector3((int)(Camera.mainCamera.pixelWidth / 2f), (int)(Camera.mainCamera.pixelHeight / 2f), 0));
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), width, height);
		transform.position = new Vector3(middlePosition.x - width/2, middlePosition.y - height/2, -15f);
		
		// Replaces the empty value set above with the stored email, so a returning player sees the
		// field already filled.
		userTxt = PlayerPrefs.GetString("dd_user_email");
	}
	
	public void OnGUI()
	{
		if (!IsBehind)
		{
			GUIStyle redText = new GUIStyle();
			redText.normal.textColor = Color.red;
			
			int w = 400;
			int h = 200;
			// Centres a 400 by 200 pixel form, so an 800 by 600 view gives x = 200 and y = 200.
			int x = (int)(Camera.mainCamera.pixelWidth / 2f) - w/2;
			int y = (int)(Camera.mainCamera.pixelHeight / 2f) - h/2;
			GUI.Label(new Rect(x + 100, y + 20, 100, 100), "Login");
			GUI.Label(new Rect(x + 20, y + 50, 100, 100), "email");
			GUI.Label(new Rect(x + 20, y + 80, 100, 100), "password");
			userTxt = GUI.TextField(new Rect(x + 100, y + 50, 250, 20), userTxt);
			passTxt = GUI.PasswordField(new Rect(x + 100, y + 80, 250, 20), passTxt, "*"[0]);
			
			if (GUI.Button(new Rect(x + 100, y + 110, 100, 30), "Login"))
			{
				EventManager.AddEvent(new LoginAttemptEvent(userTxt, md5.MD5(passTxt), true));
				// Clearing here hides the last error until a new one is reported for this attempt.
				loginError = string.Empty;
			}
			
			if (loginError.Length > 0)
			{
				GUI.Label(new Rect(x + 20, y + 150, 350, 350), loginError, redText);
				// The Buy button appears only when the reported error contains this marker;
				// clicking it also clears the error.
				if (loginError.Contains("GDC"))
				{
					if (GUI.Button(new Rect(x + 100 + 150, y + 110 + 40, 100, 30), "Buy"))
					{
						Application.OpenURL("http://www.shop.example/?page_id=12");
						loginError = string.Empty;
					}
				}
			}
			
			if (Event.current.type == EventType.KeyUp)
			{
				if (Event.current.keyCode == KeyCode.Return)
				{
					EventManager.AddEvent(new LoginAttemptEvent(userTxt, md5.MD5(passTxt), true));
					loginError = string.Empty;
				}
			}
		}
	}
	
	public void ReportLoginError(string _errorMsg)
	{
		loginError = _errorMsg;
	}
}
