/*
 * Handles system events: volume, fullscreen, quitting, scene switches, logout and login. Login
 * runs as a chain: a saved-login check queues a login attempt. The attempt either accepts
 * credentials whose stored verification hash already matches, or starts a web login coroutine on
 * the InfoCarrier. The loginPanel field is shared by the attempt handler and the coroutine, so a
 * panel created by one can be closed or reused by the other. A successful login ends by queuing a
 * LoadProfileEvent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SystemHandler : GameEventHandler 
{
	public InfoPanelBase loginPanel;
	
	public SystemHandler():base(1)
	{
		typeList.Add(typeof(VolumeCycleEvent));
		typeList.Add(typeof(VolumeSetEvent));
		typeList.Add(typeof(FullscreenToggleEvent));
		typeList.Add(typeof(QuitGameEvent));
		typeList.Add(typeof(LogoutGameEvent));
		typeList.Add(typeof(CheckSavedLoginEvent));
		typeList.Add(typeof(SetSavedLoginEvent));
		typeList.Add(typeof(LoginAttemptEvent));
		typeList.Add(typeof(SwitchSceneEvent));
	}
	
	public virtual void ProcessGameEvent(VolumeCycleEvent _event)
	{
		// Reduce volume
		float volume = AudioListener.volume;
		// Each cycle lowers the volume by 0.25 and wraps below zero back to full: 1, 0.75, 0.5,
		// 0.25, 0 (shown as mute), then 1 again. Quarter steps are exact in floating point, so
		// zero is reached exactly.
		volume -= 0.25f;
		if (volume < 0)
		{
			volume = 1f;
		}
		
		if (volume > 0f)
		{
			// The label gets the floored percentage, so 0.75 becomes 75.
			_event.button.Text = string.Format(TextManager.getTextManager().GetText("System_Volume"),Mathf.Floor(volume*100));
		}
		else
		{
			_event.button.Text = TextManager.getTextManager().GetText("System_Volume_mute");
		}
		
		EventManager.AddEvent(new VolumeSetEvent(volume));
	}
	
	public virtual void ProcessGameEvent(VolumeSetEvent _event)
	{
		InfoCarrier.GetInfoCarrier().VolumeMaster = _event.volume;
		AudioListener.volume = _event.volume;
	}
	
	public virtual void ProcessGameEvent(SwitchSceneEvent _event)
	{
		LoadingPanel.CreateNew();
		Application.LoadLevelAsync(_event.sceneName);
	}
	
	public virtual void ProcessGameEvent(FullscreenToggleEvent _event)
	{
		// Leaving fullscreen always drops to an 800x600 window.
		if (Screen.fullScreen)
		{
			Screen.SetResolution(800, 600, false);
			return;
		}
		
		float ratios = (float)Screen.currentResolution.width/(float)Screen.currentResolution.height;
		float minRatio = 4f/3f;
		
		// Desktops narrower than 4:3 go fullscreen at 800x600; 1280x1024 gives 1.25, which is
		// below 1.333. Wider ones, such as 1920x1080 at about 1.78, use the native resolution.
		if (ratios < minRatio)
		{
			Screen.SetResolution(800, 600, true);
		}
		else
		{
			Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true);
		}
		
	}
	
	public virtual void ProcessGameEvent(QuitGameEvent _event)
	{
		Application.Quit();
	}
	
	public virtual void ProcessGameEvent(LogoutGameEvent _event)
	{
		// Clears the two stored keys and destroys the InfoCarrier object, so its carried state is
		// lost, then reloads the kingdom scene.
		PlayerPrefs.DeleteKey("dd_user_valid_01");
		PlayerPrefs.DeleteKey("dd_user_valid_02");
		
		UnityEngine.Object.Destroy(InfoCarrier.GetInfoCarrier().gameObject);
		Application.LoadLevel("KingdomScene");
	}
	
	public virtual void ProcessGameEvent(CheckSavedLoginEvent _event)
	{
		//NEW LOGIN AS DEFAULT, not anonymous login.
		bool newLogin = true;
		// The last argument stays true unless both the stored username and the password hash are
		// non-empty.
		if (InfoCarrier.GetInfoCarrier().username != string.Empty && InfoCarrier.GetInfoCarrier().passwordHash != string.Empty)
			newLogin = false;
		
		EventManager.AddEvent(new LoginAttemptEvent(
			InfoCarrier.GetInfoCarrier().username,
			InfoCarrier.GetInfoCarrier().passwordHash,
			newLogin
			));
	}
	
	public virtual void ProcessGameEvent(SetSavedLoginEvent _event)
	{
	}
	
	public virtual void ProcessGameEvent(LoginAttemptEvent _event)
	{
		// The loading and waiting panels are requested before branching, so they appear whichever
		// path follows.
		EventManager.AddEvent(new UIShowLoadingPanelEvent());
		EventManager.AddEvent(new UIShowWaitingPanelEvent());
		EventManager.AddEvent(new UIUpdateWaitingPanelEvent(TextManager.getTextManager().GetText("System_LoggingIn")));
		
		if (_event.username != string.Empty && _event.passworHash != string.Empty)
		{
			PlayerPrefs.SetString("dd_user_email", _event.username);
			
			//Required to make a web connection
			if (InfoCarrier.GetInfoCarrier().verificationHash != md5.MD5(_event.username+_event.passworHash))
			{
				InfoCarrier.GetInfoCarrier().StartCoroutine(WWWLogin(_event.username, _event.passworHash, _event.newGame));
			}
			else
			{
				if (loginPanel != null)
				{
					EventManager.AddEvent(new UIClosePanelEvent(loginPanel));
					EventManager.AddEvent(new UIHideWaitingPanelEvent());
				}
				
				// A new game loads the default profile; otherwise the profile name already held by
				// InfoCarrier is loaded.
				if (_event.newGame)
				{
					EventManager.AddEvent(new LoadProfileEvent("default"));
				}
				else
				{
					Debug.Log("LOGIN LOAD: " + InfoCarrier.GetInfoCarrier().ProfileName);
					EventManager.AddEvent(new LoadProfileEvent(InfoCarrier.GetInfoCarrier().ProfileName));
				}
			}
		}
		else
		{
			// Missing credentials open the login form and hide the waiting panel.
			loginPanel = LoginPanel.CreateNew();
			EventManager.AddEvent(new UIHideWaitingPanelEvent());
		}
	}
	
	private IEnumerator WWWLogin(string _user, string _pass, bool newGame)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user);
		loginform.AddField("pass", _pass);
		
		// Posts the user and the password hash as form fields, and resumes once the request
		// completes.
		WWW webConnection = new WWW("https://www.login-server.example/login.php",loginform);
		yield return webConnection;
		
		//WWW ERROR
		if (webConnection.error != null)
		{
			EventManager.AddEvent(new UIHideWaitingPanelEvent());
			
			List<ButtonBase> buttonList = new List<ButtonBase>();
			SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
			errorSprite.Visible = false;
			
			TextButton retryButton = TextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_OK"));
			
			buttonList.Add((ButtonBase)retryButton);
			
			ChoicePanel.CreateNew(TextManager.getTextManager().GetText("System_ServerConnectionError"), buttonList, errorSprite, ImageAlign.left);
			
		}
		//Server response
		else
		{
			EventManager.AddEvent(new UIHideWaitingPanelEvent());
			
			// The reply is read as space-separated tokens with empty ones dropped: a validation
			// hash, a security hash, then the old and new ip hash values.
			string[] loginStrings = webConnection.text.Split(new string[1]{ " "}, System.StringSplitOptions.RemoveEmptyEntries);	
			string validationHash = loginStrings[0];
			string securityHash = loginStrings[1];
			
			string ipHash_old = loginStrings[2];
			string ipHash_new = loginStrings[3];
			
			// Success needs the validation token to equal the MD5 of valid, and the security token
			// to equal the MD5 of user plus password hash, which is the value then stored as
			// verificationHash.
			if (validationHash == md5.MD5("valid") && securityHash == md5.MD5(_user + _pass))
			{
				// Differing ip hashes reject the login as simultaneous unless this is a new game.
				if (ipHash_old == ipHash_new || newGame)
				{
					//LOGIN SUCCEEDED!
					InfoCarrier.GetInfoCarrier().username = _user;
					InfoCarrier.GetInfoCarrier().passwordHash = _pass;
					InfoCarrier.GetInfoCarrier().verificationHash = securityHash;
					
					EventManager.AddEvent(new SetSavedLoginEvent(_user,_pass,securityHash));
					
					if (loginPanel != null)
					{
		    			EventManager.AddEvent(new UIClosePanelEvent(loginPanel));
					}
					
					if (newGame)
					{
						EventManager.AddEvent(new LoadProfileEvent("default"));
					}
					else
					{
						Debug.Log("LOGIN LOAD: " + InfoCarrier.GetInfoCarrier().ProfileName);
						EventManager.AddEvent(new LoadProfileEvent(InfoCarrier.GetInfoCarrier().ProfileName));
					}
				}
				else
				{
					loginPanel = LoginPanel.CreateNew();
					((LoginPanel)loginPanel).ReportLoginError(TextManager.getTextManager().GetText("System_SimultaneousLogin_Msg"));
				}
			}
			else
			{
				// On rejection, the existing login panel is reused or a new one is created;
				// validation tokens other than the three checked below leave it without a message.
				if (loginPanel == null)
				{
					loginPanel = LoginPanel.CreateNew();
				}
				
				if (validationHash == md5.MD5("invalid"))
				{
					((LoginPanel)loginPanel).ReportLoginError(TextManager.getTextManager().GetText("System_LoginInvalid_Msg"));
				}
				if (validationHash == md5.MD5("expired"))
				{
					((LoginPanel)loginPanel).ReportLoginError(TextManager.getTextManager().GetText("System_AccountExpired_Msg"));
				}
				if (validationHash == md5.MD5("expired_free"))
				{
					((LoginPanel)loginPanel).ReportLoginError(TextManager.getTextManager().GetText("System_AccountExpired_Free_Msg"));
				}
			}
		}
	}
}
