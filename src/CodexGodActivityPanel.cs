/*
 * Shows a god's piety log: a title, the god's name and a message block. The message block starts
 * empty and is refilled from the god's LastMessage on every RefreshPanel. CreateNew stores the
 * given size in private fields, and the headings are centred with those fields. CreateNew also
 * calls RefreshPanel, so the message is filled before the panel is returned. RemoveOn is set to
 * Never after the base setup.
 */
using UnityEngine;

public class CodexGodActivityPanel : CodexBasePanel {
	
	public TextMeshBase		godText;
	public TextMeshBase		titleText;
	public TextMeshBase		godNameText;
	
	public GodBase			god;
	
	private float			myWidth;
	private float			myHeight;
	
	public CodexGodActivityPanel()
	{}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static CodexGodActivityPanel CreateNew(GodBase _god, float _width, float _height)
	{
		GameObject tObjectPanel = new GameObject();
		CodexGodActivityPanel toReturn = (CodexGodActivityPanel)tObjectPanel.AddComponent(typeof(CodexGodActivityPanel));
		
		toReturn.god = _god;
		toReturn.myWidth = _width;
		toReturn.myHeight = _height;
		
		toReturn.PopulatePanel();
		toReturn.RefreshPanel();
			
		return toReturn;
	}
	
	protected override void PopulatePanel()
	{	
		//remove the old background
		this.ClearBackground();
		
		//build the new background
		this.spriteNumber = 6;

		titleText = TextMeshBase.CreateNew("fonts/DDCalli_24");
		// The localised title is prefixed with an inline formatting tag.
		titleText.Text = "!#0.2,0.16,0.2#!"+TextManager.getTextManager().GetText("God_PietyLog");
		titleText.Width = 6.6f;
		this.AddChild(titleText);
		// Centred using the myWidth passed to CreateNew, since this panel never assigns Width.
		titleText.transform.localPosition = new Vector3(myWidth/2-titleText.Width/2, 9.3f, -1f);
		
		godNameText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		godNameText.Text = god.Name;
		godNameText.Width = 6.6f;
		this.AddChild(godNameText);
		godNameText.transform.localPosition = new Vector3(myWidth/2-godNameText.Width/2, 8.5f, -1f);
		
		godText = TextMeshBase.CreateNew();
		// Left empty here; RefreshPanel fills it from god.LastMessage.
		godText.Text = string.Empty;
		godText.Width = 5.8f;
		this.AddChild(godText);
		godText.transform.localPosition = new Vector3(1f, 8.2f, -1f);
		
		tabImageNum = 3087;
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		// Re-read on each refresh, so the panel shows the god's latest message whenever it is
		// refreshed.
		godText.Text = god.LastMessage;
	}
}
