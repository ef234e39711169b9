/*
 * Builds a toast panel announcing a newly added quest: one text line with the localized
 * Quest_Added text and the quest name, over a framed background sized to fit. CreateNew attaches
 * the component to a new GameObject and stores the quest and info panels before PopulatePanel,
 * which reads the quest, then calls RefreshPanel and sets Visible.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastQuestAddedPanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public int width;
	public QuestBase quest;
	
	public ToastQuestAddedPanel()
	{
	}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ToastQuestAddedPanel CreateNew(QuestBase _quest, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject tmpObject = new GameObject();
		ToastQuestAddedPanel tmpPanel = (ToastQuestAddedPanel)tmpObject.AddComponent(typeof(ToastQuestAddedPanel));	

		tmpPanel.quest = _quest;
		
		// A null list is replaced by an empty one, so childPanels is never null.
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
		float tmpMarginSmall = 0.4f;		
		float tmpY = 0;
		float tmpMaxX = 0;
		
		// add quest name text
		msgText = TextMeshBase.CreateNew();
		AddChild(msgText);			
		msgText.Text = textManager.GetText("Quest_Added") + "!#m#!" + quest.Name;
		// The text's y includes its own height, and tmpY copies that y, so the background height
		// of tmpY plus one margin covers the text. Example: height 0.5 gives y 0.9 and a
		// background 1.3 high.
		msgText.transform.localPosition = new Vector3(tmpMarginSmall, tmpY + tmpMarginSmall + msgText.Height,-0.1f);
		tmpY = msgText.transform.localPosition.y;
		
		float tmpMoneyWidth = msgText.transform.localPosition.x + msgText.Width + tmpMarginSmall;
		if (tmpMoneyWidth > tmpMaxX)
			tmpMaxX = tmpMoneyWidth;
		
		// Finish up background for collision test		
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0.0f, 0.0f, 128.0f, 128.0f), tmpMaxX, tmpY + tmpMarginSmall);
	}
}
