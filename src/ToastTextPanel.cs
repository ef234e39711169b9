/*
 * Shows a plain text toast on a framed background sized to the text plus 0.9 in each direction.
 * PopulatePanel creates the text child, and RefreshPanel copies the text field into it, sizes the
 * background and re-centres the text. A changed text field therefore shows only after
 * RefreshPanel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastTextPanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public int width;
	public string text;
	
	public ToastTextPanel()
	{
	}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ToastTextPanel CreateNew(string _text, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject tmpObject = new GameObject();
		ToastTextPanel tmpPanel = (ToastTextPanel)tmpObject.AddComponent(typeof(ToastTextPanel));	

		tmpPanel.text = _text;
		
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
		float margin = 0.55f;
		msgText.transform.localPosition = new Vector3(margin, 0.45f, -2);
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		msgText.Text = text;
		
		float tmpWidth = msgText.Width;		
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0.0f, 0.0f, 128.0f, 128.0f), tmpWidth + 0.9f, msgText.Height + 0.9f);	
		// Overrides the position set in PopulatePanel: x is 0.4 and y is half the background
		// height plus half the text height. This uses the backGround that SetBackground has just
		// sized.
		msgText.transform.localPosition = new Vector3(0.4f, backGround.Height/2 + msgText.Height/2, -1);
	}
}
