using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Ionic.Zlib;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Turns SaveData into compressed hex text and exchanges saves, dungeon runs, stats and profile
/// lists with the web server. FileIO is a plain class, so every request runs as a coroutine hosted
/// by the InfoCarrier instance, and results come back as queued events.
/// </summary>
public class FileIO {

	/// <summary>
	/// Stamped into every save. On load, only saves whose version is below 34 are rejected.
	/// </summary>
	int version = 45;
	

	public FileIO() {
	}

	public int Version {
		get {return version;}
	}


	// converts a list of utf8 characters (bytes) to a string
	public string UTF8ByteArrayToString(Byte[] characters) {

		// A default UTF8Encoding replaces invalid byte sequences instead of throwing.
		UTF8Encoding encoding = new UTF8Encoding();
		String constructedString = encoding.GetString(characters);

		return constructedString;
	}
	
	// converts a string to a list of utf8 characters (bytes)
	public Byte[] StringToUTF8ByteArray(string pXmlString) {

		// A default UTF8Encoding writes no byte order mark, so the result holds only the
		// characters' bytes.
		UTF8Encoding encoding = new UTF8Encoding();
		Byte[] byteArray = encoding.GetBytes(pXmlString);
		return byteArray;
	}


	// outputs an xml document string from object information 
	public string SerializeObject(SaveData save) { 
		
		// create xml document container
		XmlDocument xmlDoc = new XmlDocument();
	
		// set version
		save.version = version;
	
		// serialize save data to xml document
		XmlSerializer serializer = new XmlSerializer();
		// Tells the serializer which attribute marks the members to leave out.
		serializer.SerializationIgnoredAttributeType = typeof(XmlIgnoreAttribute);
		// The caller's object is changed: its version is set before this call so that the stored
		// text carries the current version. The XML is then deflated and written as uppercase hex,
		// two characters per compressed byte.
		serializer.Serialize(save,"save",xmlDoc);

		// return compressed xml
		return MyBitConverter.ByteArrayToHexString(DeflateStream.CompressString(xmlDoc.OuterXml));
	}


	// converts an xml string to a save data object
	public SaveData DeserializeObject(string _saveData) {
	
		// if no save data, make a new profile
		if(_saveData=="newProfile") {
			// The "newProfile" marker skips all parsing and gives a fresh SaveData.
			SaveData save = new SaveData();
			return save;
		}
	
		// note if current version, don't unzip, but if old version, unzip then convert to xml
		if(_saveData.IndexOf("<property name=\"Version\"")<0) _saveData = DeflateStream.UncompressString(MyBitConverter.HexStringToBytes(_saveData));
	
		// Plain XML is recognised by its Version property tag. Any other text is taken as
		// hex-encoded deflate data. That decoding runs before the try, so bad hex or bad
		// compressed data throws to the caller instead of returning null.
		try {
			// read the save's version
			int versionPos = _saveData.IndexOf("<property name=\"Version\"");
			versionPos = _saveData.IndexOf(">",versionPos);
			// The version is read as raw text between the tag's '>' and the next '<', before the
			// XML is parsed. For example, `<property name="Version" ...>45</property>` yields
			// "45", which becomes 45.
			int saveVersion = int.Parse(_saveData.Substring(versionPos+1,_saveData.IndexOf("<",versionPos)-(versionPos+1)));
		
			// Only saves below version 34 are turned away. Any version from 34 up, including one
			// newer than this build, goes on to deserialize.
			if(saveVersion!=version && saveVersion<34) {
				return null;
			}

			// create xml document container
			XmlDocument xmlDoc = new XmlDocument();
		
			// put string into xml file
			xmlDoc.LoadXml(_saveData);
		
			// make deserializer creator
			XmlDeserializer deserializer = new XmlDeserializer();
		
			// deserialize into save data object from xml file
			SaveData save = (SaveData)deserializer.Deserialize(xmlDoc);
			
			return save;
		} 
		catch(Exception e) {
			
			// Any parse or deserialize failure is logged and returned as null, so callers must
			// handle null.
			UnityEngine.Debug.Log("LOAD ERROR: "+e.Message);
			return null;
		}

	}





	//---------------------------------------------------------------------
	// SAVE AND LOAD
	//---------------------------------------------------------------------
	
	// saves to the selected disk file
	public void SaveToDisk(string _profileName, int _orderStamp, string _xmlData) {
	}
		
	// saves to the webserver
	public void SaveToWeb(string _profileName, int _orderStamp, string _xmlData) {
		// Credentials are read from InfoCarrier at call time, not when the coroutine resumes.
		InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsave(InfoCarrier.GetInfoCarrier().username,InfoCarrier.GetInfoCarrier().passwordHash,_profileName,_orderStamp,_xmlData));
	}
	
	public void SaveStat(string _action, string _info, string _profileName, string _version) {
		InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStat(InfoCarrier.GetInfoCarrier().username,InfoCarrier.GetInfoCarrier().passwordHash, _profileName, _action, _info, _version));
	}
	
	public void SaveDungeonRun(string _profileName, DungeonRunSaveData _dungeonRunSaveData) {
		// Each field is written as a "KEY:value" line, the same text form that LoadDungeonRuns
		// parses back from the cache.
		StringBuilder iRunString = new StringBuilder();
		iRunString.AppendLine("TIME:"+_dungeonRunSaveData.Time);
		iRunString.AppendLine("BADGES:"+_dungeonRunSaveData.Badges);
		iRunString.AppendLine("CLASS:"+_dungeonRunSaveData.Class.TypeString);
		iRunString.AppendLine("RACE:"+_dungeonRunSaveData.Race.TypeString);
		iRunString.AppendLine("DUNGEON:"+_dungeonRunSaveData.DungeonType.TypeString);
		iRunString.AppendLine("VICTORY:"+_dungeonRunSaveData.Victory);
		iRunString.AppendLine("ESCAPE:"+_dungeonRunSaveData.Escape);
		iRunString.AppendLine("UPLOADED:"+_dungeonRunSaveData.Uploaded);
		iRunString.AppendLine("RUNGUID:"+_dungeonRunSaveData.RunGuid);

		// append the saved run string data - for caching after a save
		InfoCarrier iInfo = InfoCarrier.GetInfoCarrier();
		// The cache is updated before the upload starts, so it holds this run even if the upload
		// fails. Runs are separated by a "NEWLINE" marker; for example, two runs give
		// "NEWLINE\nTIME:...NEWLINE\nTIME:...". A field containing that word would split a run
		// when the cache is read back.
		iInfo.RunDataString += "NEWLINE\n"+iRunString;
		
		InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveRun(InfoCarrier.GetInfoCarrier().username,InfoCarrier.GetInfoCarrier().passwordHash,_profileName,_dungeonRunSaveData));
	}
	
	public bool CheckExistence(string _profileName) {
		return true;
	}
	
	// deletes from the webserver
	public void DeleteFromDisk(string _profileName) {
		InfoCarrier.GetInfoCarrier().StartCoroutine(WWWdel(InfoCarrier.GetInfoCarrier().username,InfoCarrier.GetInfoCarrier().passwordHash,_profileName));
	}

	
	// loads from the cached save data, or from the webserver
	public void LoadFromDisk(string _profileName) {
		// The "default" profile always goes to the server. Any other profile uses the cached save
		// text when there is some, with no request made.
		if(_profileName!="default" && InfoCarrier.GetInfoCarrier().SaveDataString.Length>0) {
			EventManager.AddEvent(new LoadKingdomEvent(_profileName,InfoCarrier.GetInfoCarrier().SaveDataString));
			return;
		}
		
		InfoCarrier.GetInfoCarrier().StartCoroutine(WWWload(InfoCarrier.GetInfoCarrier().username,InfoCarrier.GetInfoCarrier().passwordHash,_profileName));
	}

	// load dungeon runs from the web database
	public void LoadDungeonRuns(string _profileName) {
		
		// Same cache rule as LoadFromDisk. The attach events are queued before
		// LoadRunsCompleteEvent, so listeners see every run before the completion event.
		if(_profileName!="default" && InfoCarrier.GetInfoCarrier().RunDataString.Length>0) {
			
			string[] iRunDataStrings = InfoCarrier.GetInfoCarrier().RunDataString.Split(new string[]{"NEWLINE"},StringSplitOptions.RemoveEmptyEntries);
			
			List<DungeonRunSaveData> iLoadedRuns = new List<DungeonRunSaveData>();
			
			foreach(string iRunDataStr in iRunDataStrings) {
				iLoadedRuns.Add(DungeonRunParser.ParseDungeonRunString(iRunDataStr));
			}
			
			foreach(DungeonRunSaveData iDungeonRun in iLoadedRuns) {
				EventManager.AddEvent(new DungeonRunAttachEvent(iDungeonRun));
			}
				
			EventManager.AddEvent(new LoadRunsCompleteEvent());
		} else {
			InfoCarrier.GetInfoCarrier().StartCoroutine(WWWloadRuns(InfoCarrier.GetInfoCarrier().username,InfoCarrier.GetInfoCarrier().passwordHash,_profileName));
		}
	}
	
	// LOADING PROFILE LIST FROM WEB DATABASE
	public void LoadProfileList() {	
		// No extra names are passed, so the list holds only what the server returns.
		InfoCarrier.GetInfoCarrier().StartCoroutine(WWWgetProfiles(InfoCarrier.GetInfoCarrier().username,InfoCarrier.GetInfoCarrier().passwordHash, new List<string>()));
	}	
	
	// PROFILE LIST TOOLS
	public static Boolean IsValidFilename(string _profileName) {
       	// This is a character class of the platform's invalid file-name characters. A name
       	// containing any of them is invalid; an empty name counts as valid.
       	string iMatchPattern = @"["+Regex.Escape(new string(System.IO.Path.GetInvalidFileNameChars()))+"]";
		
		Regex regexMatch = new Regex(iMatchPattern);
		
		// match results
		if(regexMatch.IsMatch(_profileName)) return false;
		
       	return true;
	}
	
	// compare the current save data with web save data - whichever one is newer, put it in the local version
	public void CompareSave(Boolean _saving) {
		// Always compares against the profile currently set in InfoCarrier.
		InfoCarrier.GetInfoCarrier().StartCoroutine(WWWcompareSave(InfoCarrier.GetInfoCarrier().username,InfoCarrier.GetInfoCarrier().passwordHash,InfoCarrier.GetInfoCarrier().ProfileName,_saving));
	}
	
	
	
	//---------------------------------------------------------------------
	// WEB CONNECTIONS
	//---------------------------------------------------------------------
	
	// SAVE
	IEnumerator WWWsave(string _user, string _pass, string _profileName, int _orderStamp, string _saveData) {
		// create form and load web page with password and profile information
		WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "save");
        loginform.AddField("profileName", _profileName);
		loginform.AddField("orderStamp", _orderStamp);
		loginform.AddField("saveData", _saveData);
		// A fresh GUID makes each request URL unique, so no cache along the way can answer with an
		// old reply.
		WWW webConnection = new WWW("http://www.game-saves.example/SaveLoad.php?junkData="+System.Guid.NewGuid(),loginform);

		// repeat this until it succeeds(within limit) - for mobile internet connections that might not work the first time  
		float counter = 0;
		// Polls every 0.2 s for about 25 s (roughly 125 ticks). Setting counter to 25 is how the
		// loop ends early.
		while(counter<25) {
			// wait for 0.2 seconds
			yield return new WaitForSeconds(0.2f);
			// continue save process if its been 25 seconds (just in case it doesn't get there because of connection problem)
			counter += 0.2f;
			
			// Once the player has switched to another profile, the reply is never acted on and the
			// loop just runs out. "default" is always handled.
			if(_profileName!=InfoCarrier.GetInfoCarrier().ProfileName && _profileName!="default") continue;
			
			// check connection is either done or has an error
			if(!webConnection.isDone) continue;
			
			// exit the loop, this cycle is now completed
			counter = 25f;

			if (webConnection.error != null) { // IF WE HAVE A CONNECTION ERROR, BRING UP SAVE RETRY
				InfoCarrier.GetInfoCarrier().Online = false;
				PopupSaveRetry(_profileName);
			} else { // IF NO CONNECTION ERROR
				InfoCarrier.GetInfoCarrier().Online = true;
				
				// Only the exact text "success" counts as saved. Any reply containing "error" (in
				// any case) is checked before "out_of_order". Any other reply is dropped with no
				// event.
				if (webConnection.text=="success") { // IF SAVE WAS SUCCESSFUL
				
					EventManager.AddEvent(new SaveKingdomCompleteEvent());
				} else if (webConnection.text.IndexOf("error",StringComparison.OrdinalIgnoreCase)>-1) { // IF THERE WAS AN ERROR
					
					InfoCarrier.GetInfoCarrier().Online = false;
					PopupSaveRetry(_profileName);
				} else if(webConnection.text.IndexOf("out_of_order")>-1) { // IF THE SAVE IS OUT OF ORDER
					// if save is out of order, ask player what to do
					CompareSave(true);
				}
			}
		}
		
		// if it fails, we still want to continue but show the connection error panel
		if(_profileName==InfoCarrier.GetInfoCarrier().ProfileName || _profileName=="default") {
			// A request still pending after the time limit is treated as a failed save.
			if(!webConnection.isDone) {
				InfoCarrier.GetInfoCarrier().Online = false;
				PopupSaveRetry(_profileName);
			}
		}
		yield break;
	}
	
	
	// LOAD
	IEnumerator WWWload(string _user, string _pass, string _profileName) {
		// create form and load web page with password and profile information
		WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "load");
        loginform.AddField("profileName", _profileName);
		WWW webConnection = new WWW("http://www.game-saves.example/SaveLoad.php?junkData="+System.Guid.NewGuid(),loginform);
		yield return webConnection;
		
		if (webConnection.isDone) {
			// Retry restarts with the profile currently in InfoCarrier, which may differ from
			// _profileName.
			if (webConnection.error != null) { // IF THERE IS A CONNECTION ERROR
				InfoCarrier.GetInfoCarrier().Online = false;
				// show error message with retry button
				List<ButtonBase> buttonList = new List<ButtonBase>();
				SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error",90,90,3f,3f);
				errorSprite.Visible = false;
				
				TextButton retryButton = TextButton.CreateNew(3f,1f,TextManager.getTextManager().GetText("System_Button_Retry"));
				retryButton.AddEvent(MouseEventType.mouseClick,typeof(RestartWithProfileEvent),InfoCarrier.GetInfoCarrier().ProfileName);

				buttonList.Add(retryButton);
				ChoicePanel.CreateNew(TextManager.getTextManager().GetText("System_ServerConnectionError"),buttonList,errorSprite,ImageAlign.left);
				yield break;
			} 
			
			InfoCarrier.GetInfoCarrier().Online = true;
			// A non-empty reply is profile data for "default" and kingdom data otherwise. For an
			// empty reply, "default" opens the profile panel. Other profiles fall back to the
			// cached save text, and only with no cache is the error panel shown.
			if (webConnection.text.Length>0) { // IF PROFILE DATA IS NOT EMPTY, LOAD IT
				if(_profileName=="default") {
					// every thing good, proceed with loading profile
					EventManager.AddEvent(new LoadProfileEvent(webConnection.text));
				} else {
					// every thing good, proceed with loading kingdom
					EventManager.AddEvent(new LoadKingdomEvent(_profileName,webConnection.text));
				}
			} else if(_profileName=="default") { // IF FAILED, BRING UP LOAD PANEL
				
				EventManager.AddEvent(new UILoadProfilePanelEvent());
			} else if (InfoCarrier.GetInfoCarrier().SaveDataString.Length>0) {
				// no web data, load locally instead
				EventManager.AddEvent(new LoadKingdomEvent(_profileName,InfoCarrier.GetInfoCarrier().SaveDataString));
			} else {
				List<ButtonBase> buttonList = new List<ButtonBase>();
				SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error",90,90,3f,3f);
				errorSprite.Visible = false;
			
				// show error message with retry button
				TextButton retryButton = TextButton.CreateNew(3f,1f,TextManager.getTextManager().GetText("System_Button_Retry"));
				TextButton continueButton = TextButton.CreateNew(5f,1f,TextManager.getTextManager().GetText("System_Button_SelectNewProfile"));
				// Retry loads this same profile again. The second button lets the player choose
				// another profile.
				retryButton.AddEvent(MouseEventType.mouseClick,typeof(LoadProfileEvent),_profileName);
				continueButton.AddEvent(MouseEventType.mouseClick,typeof(UILoadProfilePanelEvent));
				buttonList.Add(retryButton);
				buttonList.Add(continueButton);
				ChoicePanel.CreateNew(TextManager.getTextManager().GetText("System_LoadError_Msg"),buttonList,errorSprite,ImageAlign.left);
			}
		}

		yield break;
	}
	
	
	// CompareSave
	IEnumerator WWWcompareSave(string _user, string _pass, string _profileName, Boolean _saving) {
		// create form and load web page with password and profile information
		WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        // The server copy is fetched with the ordinary "load" action.
        loginform.AddField("action", "load");
        loginform.AddField("profileName", _profileName);
		WWW webConnection = new WWW("http://www.game-saves.example/SaveLoad.php?junkData="+System.Guid.NewGuid(),loginform);
		yield return webConnection;
		
		if (webConnection.isDone) {
			
			if (webConnection.error != null) { // IF THERE IS A CONNECTION ERROR
				InfoCarrier.GetInfoCarrier().Online = false;
			} else {
				
				InfoCarrier.GetInfoCarrier().Online = true;
				if (webConnection.text.Length>0) { // IF PROFILE DATA IS NOT EMPTY, THEN PRESENT FILE COMPARE PANEL
					
					// deserialize into save data object from xml file
					int currentOrder = InfoCarrier.GetInfoCarrier().SaveData.OrderStamp;
					int currentOrderUpload = InfoCarrier.GetInfoCarrier().SaveData.OrderStampUpload;
					
					SaveData websave = DeserializeObject(webConnection.text);
					int webOrder = websave.OrderStamp;
					
					if(_saving) {
						CompareSavesPanel.CreateNew(InfoCarrier.GetInfoCarrier().SaveData,websave);				
					} else {
						if(webOrder>currentOrder && currentOrder==currentOrderUpload) { // automatically save/load the most recent
							EventManager.AddEvent(new LoadAlternateSaveEvent(_profileName,websave));
						} else if(webOrder>currentOrderUpload && currentOrder>currentOrderUpload) {
							CompareSavesPanel.CreateNew(InfoCarrier.GetInfoCarrier().SaveData,websave);
						}
					}
				}
			}
		}

		yield break;
	}
	
	
	// DEL
	IEnumerator WWWdel(string _user, string _pass, string _profileName) {
		// create form and load web page with password and profile information
		WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "del");
        loginform.AddField("profileName", _profileName);
		WWW webConnection = new WWW("http://www.game-saves.example/SaveLoad.php?junkData="+System.Guid.NewGuid(),loginform);
		yield return webConnection;

		if (webConnection.isDone) {
			if (webConnection.error != null) { // IF THERE IS A CONNECTION ERROR - PRESENT A RETRY BUTTON TO ATTEMPT AGAIN
				InfoCarrier.GetInfoCarrier().Online = false;
				
				// show error message with retry button
				List<ButtonBase> buttonList = new List<ButtonBase>();
				SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error",90,90,3f,3f);
				errorSprite.Visible = false;
				
				TextButton retryButton = TextButton.CreateNew(3f,1f,TextManager.getTextManager().GetText("System_Button_Retry"));
				retryButton.AddEvent(MouseEventType.mouseClick,typeof(RestartWithProfileEvent),InfoCarrier.GetInfoCarrier().ProfileName);

				buttonList.Add(retryButton);
				ChoicePanel.CreateNew(TextManager.getTextManager().GetText("System_ServerConnectionError"),buttonList,errorSprite,ImageAlign.left);
				yield break; // EXIT THIS FUNCTION
			} 
			
			// On success the only effect is marking the game online.
			InfoCarrier.GetInfoCarrier().Online = true;
		}
	}

	// GET PROFILES
	IEnumerator WWWgetProfiles(string _user, string _pass, List<String> _profileList) {
		// create form and load web page with password information
		WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "profileList");
		WWW webConnection = new WWW("http://www.game-saves.example/SaveLoad.php?junkData="+System.Guid.NewGuid(),loginform);
		yield return webConnection;
		
		if (webConnection.isDone) {
			if (webConnection.error != null) { // IF THERE IS A CONNECTION ERROR
				InfoCarrier.GetInfoCarrier().Online = false;
			
				// show error message with retry button
				List<ButtonBase> buttonList = new List<ButtonBase>();
				SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error",90,90,3f,3f);
				errorSprite.Visible = false;
				
				TextButton retryButton = TextButton.CreateNew(3f,1f,TextManager.getTextManager().GetText("System_Button_Retry"));
				retryButton.AddEvent(MouseEventType.mouseClick,typeof(RestartWithProfileEvent),InfoCarrier.GetInfoCarrier().ProfileName);

				buttonList.Add(retryButton);
				ChoicePanel.CreateNew(TextManager.getTextManager().GetText("System_ServerConnectionError"),buttonList,errorSprite,ImageAlign.left);
				yield break;
			}
			
			InfoCarrier.GetInfoCarrier().Online = true;
			// every thing good, proceed with loading profile
			List<string> profiles = new List<string>(webConnection.text.Split(new string[]{"<br>"},StringSplitOptions.RemoveEmptyEntries));
			foreach(string profileName in _profileList) {
				if(!profiles.Contains(profileName)) {
					profiles.Add(profileName);
				}
			}
			profiles.Sort();
			// The waiting panel is hidden before the profile panel is shown.
			EventManager.AddEvent(new UIHideWaitingPanelEvent());
			EventManager.AddEvent(new UIShowProfilePanelEvent(profiles));
		}
	}

	// SAVE_RUN
	private IEnumerator WWWsaveRun(string _user, string _pass, string _profileName,DungeonRunSaveData _dungeonRun) {
		// create form and load web page with password and profile information
		WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "save_run");
        loginform.AddField("profileName", _profileName);
		
		loginform.AddField("run_guid", _dungeonRun.RunGuid);
        loginform.AddField("dungeon_type", _dungeonRun.DungeonType.TypeString);
        loginform.AddField("class_type", _dungeonRun.Class.TypeString);
		loginform.AddField("race_type", _dungeonRun.Race.TypeString);
		loginform.AddField("run_time", _dungeonRun.Time);
		loginform.AddField("run_badges", _dungeonRun.Badges);
		loginform.AddField("run_escape", _dungeonRun.Escape.ToString());
		loginform.AddField("run_victory", _dungeonRun.Victory.ToString());
		// Runs go to their own endpoint, which has its own action names.
		WWW webConnection = new WWW("http://www.game-saves.example/SaveLoadRunData.php?junkData="+System.Guid.NewGuid(),loginform);
	
		// repeat this until it succeeds(within limit) - for mobile internet connections that might not work the first time  
		float counter = 0;
		while(counter<25) {
			// wait for 0.2 seconds
			yield return new WaitForSeconds(0.2f);
			// continue save process if its been 25 seconds (just in case it doesn't get there because of connection problem)
			counter += 0.2f;
			
			// make sure the profilename is the same as the current logged in user's profile
			if(_profileName!=InfoCarrier.GetInfoCarrier().ProfileName) continue;
			
			// check connection is either done or has an error
			if(!webConnection.isDone) continue;
			
			// exit the loop, this cycle is now completed
			counter = 25f;

			if (webConnection.error != null) { // IF WE HAVE A CONNECTION ERROR, BRING UP SAVE RETRY
				InfoCarrier.GetInfoCarrier().Online = false;
				PopupSaveRetry(_profileName);
			} else { // IF NO CONNECTION ERROR
				InfoCarrier.GetInfoCarrier().Online = true;
				
				// This check is looser than the one for kingdom saves: "success" anywhere in the
				// reply counts, and every other reply is a failure.
				if (webConnection.text.IndexOf("success")>-1) { // IF SAVE WAS SUCCESSFUL
					EventManager.AddEvent(new SaveDungeonRunCompleteEvent(_dungeonRun.RunGuid));
				} else { // SOME ERROR OCCURRED
					InfoCarrier.GetInfoCarrier().Online = false;
					PopupSaveRetry(_profileName);
				} 
			}
		}
		
		// if it fails (it times out), we still want to continue but show the connection error panel
		if(_profileName==InfoCarrier.GetInfoCarrier().ProfileName && !webConnection.isDone) {
			InfoCarrier.GetInfoCarrier().Online = false;
			PopupSaveRetry(_profileName);
		}
	}
	
	// LOAD_RUNS
	private IEnumerator WWWloadRuns(string _user, string _pass, string _profileName) {
		// create form and load web page with password and profile information
		WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "load_runs");
        loginform.AddField("profileName", _profileName);
		
		WWW webConnection = new WWW("http://www.game-saves.example/SaveLoadRunData.php?junkData="+System.Guid.NewGuid(),loginform);
		yield return webConnection;

		if (webConnection.isDone) {
			if (webConnection.error != null) { // IF THERE IS A CONNECTION ERROR - PRESENT A RETRY BUTTON TO ATTEMPT AGAIN
				InfoCarrier.GetInfoCarrier().Online = false;
				
				// show error message with retry button
				List<ButtonBase> buttonList = new List<ButtonBase>();
				SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error",90,90,3f,3f);
				errorSprite.Visible = false;
				
				TextButton retryButton = TextButton.CreateNew(3f,1f,TextManager.getTextManager().GetText("System_Button_Retry"));
				// This retry fires on mouse release and reloads runs for the same profile.
				retryButton.AddEvent(MouseEventType.mouseRelease,typeof(LoadDungeonRunsEvent),_profileName);
				buttonList.Add(retryButton);
				ChoicePanel.CreateNew(TextManager.getTextManager().GetText("System_ServerConnectionError"),buttonList,errorSprite,ImageAlign.left);
				yield break; // EXIT THIS FUNCTION
			} 
			
			InfoCarrier.GetInfoCarrier().Online = true;
			if (webConnection.text.Length>0) {
				// parse strings
				string[] iRunStrings = webConnection.text.Split(new string[]{"NEWLINE"},StringSplitOptions.RemoveEmptyEntries);
				
				// parse all runs
				List<DungeonRunSaveData> iLoadedRuns = new List<DungeonRunSaveData>();
				for(int i=0; i<iRunStrings.Length; i++) {
					iLoadedRuns.Add(DungeonRunParser.ParseDungeonRunString(iRunStrings[i]));
				}
				
				// attach all runs (converts run string into nice object)
				foreach(DungeonRunSaveData iDungeonRun in iLoadedRuns) {
					EventManager.AddEvent(new DungeonRunAttachEvent(iDungeonRun));
				}
				
				// store the loaded run data for caching
				InfoCarrier.GetInfoCarrier().RunDataString = webConnection.text;
			}
			
			EventManager.AddEvent(new LoadRunsCompleteEvent());
		}
	}

	// STATS
	IEnumerator WWWsaveStat(string _user, string _pass, string _profileName, string _action, string _info, string _version) {
		// create form and load web page with password and profile information
		WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "save_stat");
        loginform.AddField("profileName", _profileName);
		
		loginform.AddField("stat_action", _action);
		loginform.AddField("stat_info", _info);
		loginform.AddField("stat_version", _version);
		
		// The reply is never inspected. The loop only waits, at most about 25 s.
		WWW webConnection = new WWW("http://www.game-saves.example/SaveStatsData.php?junkData="+System.Guid.NewGuid(),loginform);
	
		// repeat this until it succeeds(within limit) - for mobile internet connections that might not work the first time  
		float counter = 0;
		while(counter<25) {
			// wait for 0.2 seconds
			yield return new WaitForSeconds(0.2f);
			// stop waiting after 25 seconds (just in case it doesn't get there because of connection problem)
			counter += 0.2f;
			
			// make sure the profilename is the same as the current logged in user's profile
			if(_profileName!=InfoCarrier.GetInfoCarrier().ProfileName) continue;
			
			// check connection is either done or has an error
			if(!webConnection.isDone) continue;
			
			// exit the loop, this cycle is now completed
			counter = 25f;
		}
	}	

	/// <summary>
	/// The panel is shown at most once at a time and not while failures are being ignored; the flag
	/// set below keeps a second panel from opening. When either condition blocks it, the save still
	/// completes. For "default" with neither condition set, nothing happens at all.
	/// </summary>
	static void PopupSaveRetry(string _profileName) {
		if(!InfoCarrier.GetInfoCarrier().IgnoreSaveFail && !InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen) {
			// blank profile line is associated with menu screen... no need to pop up then
			if(_profileName!="default") {
				// show error message with retry button
				List<ButtonBase> buttonList = new List<ButtonBase>();
				SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error",90,90,3f,3f);
				errorSprite.Visible = false;
				
				TextButton retryButton = TextButton.CreateNew(3f,1f,TextManager.getTextManager().GetText("System_Button_Retry"));
				TextButton continueButton = TextButton.CreateNew(3f,1f,TextManager.getTextManager().GetText("System_Button_Continue"));
				retryButton.AddEvent(MouseEventType.mouseClick,typeof(SaveKingdomCompleteEvent)); // needed to clear previous border images
				// After the complete event, Retry re-saves the kingdom and all runs, then turns
				// failure popups back on.
				retryButton.AddEvent(MouseEventType.mouseClick,typeof(SaveKingdomEvent),_profileName);
				retryButton.AddEvent(MouseEventType.mouseClick,typeof(SaveAllDungeonRunsEvent),_profileName);
				retryButton.AddEvent(MouseEventType.mouseClick,typeof(SetIgnoreSaveFailEvent),false);
				// Continue finishes the save flow and ignores later save failures, so no more
				// popups appear.
				continueButton.AddEvent(MouseEventType.mouseClick,typeof(SaveKingdomCompleteEvent),true);
				continueButton.AddEvent(MouseEventType.mouseClick,typeof(SetIgnoreSaveFailEvent),true);
				buttonList.Add(retryButton);
				buttonList.Add(continueButton);
				ChoicePanel.CreateNew(TextManager.getTextManager().GetText("System_SaveError_Msg"),buttonList,errorSprite,ImageAlign.left);
				InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = true;
			}
		} else {
			EventManager.AddEvent(new SaveKingdomCompleteEvent());
		}
	}
}
