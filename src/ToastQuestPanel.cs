/*
 * Builds a toast for a completed quest or puzzle. It shows an optional reward-item row (icon and
 * name), an optional gold row (icon and amount, only for a positive reward) and a completion title
 * with the name, stacked upward from the bottom margin on a framed background. Each CreateNew
 * overload sets only one of quest and puzzle, then runs PopulatePanel, RefreshPanel and Visible in
 * that order. The background width is the widest row plus margins.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastQuestPanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public TextMeshBase msgRewardGold;
	public TextMeshBase msgRewardItem;
	public SpriteBase sprGold;
	public SpriteBase sprItem;
	public int width;
	public QuestBase quest;
	public PuzzleBase puzzle;
	
	public ToastQuestPanel()
	{
	}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ToastQuestPanel CreateNew(QuestBase _quest, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject tmpObject = new GameObject();
		ToastQuestPanel tmpPanel = (ToastQuestPanel)tmpObject.AddComponent(typeof(ToastQuestPanel));	

		tmpPanel.quest = _quest;
		
		if (_infoPanels != null)
			tmpPanel.childPanels = _infoPanels;
		else
			tmpPanel.childPanels = new List<ToastInfoPanelBase>();
		
		tmpPanel.PopulatePanel();
		tmpPanel.RefreshPanel();		
		tmpPanel.Visible = true;
		return tmpPanel;
	}
	
	public static ToastQuestPanel CreateNew(PuzzleBase _puzzle, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject tmpObject = new GameObject();
		ToastQuestPanel tmpPanel = (ToastQuestPanel)tmpObject.AddComponent(typeof(ToastQuestPanel));	

		tmpPanel.puzzle = _puzzle;
		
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
		
		InventoryItem tmpItem = null;
		int tmpGold = 0;
		if (quest != null)
		{
			tmpItem = quest.RewardItem;
			tmpGold = quest.Reward;
		}
		// When both quest and puzzle are set, the puzzle's rewards replace the quest's.
		if (puzzle != null)
		{
			tmpItem = puzzle.RewardItem;
			tmpGold = puzzle.Reward;
		}

		// if we need to display an item.
		if (tmpItem != null)
		{		
			// add item icon
			sprItem = tmpItem.CreateSprite(1.0f, 1.0f);
			AddChild(sprItem);		
			sprItem.transform.localPosition = new Vector3(tmpMarginSmall, tmpY + tmpMarginSmall,-0.1f);
			
			// add item name
			msgRewardItem = TextMeshBase.CreateNew();
			AddChild(msgRewardItem);			
			msgRewardItem.Text = tmpItem.Name;
			// The name sits to the right of the icon. Its y adds half its own height and half the
			// icon's height, which lines it up with the icon's middle.
			msgRewardItem.transform.localPosition = new Vector3(sprItem.transform.localPosition.x + sprItem.Width + tmpMarginSmall, tmpY + tmpMarginSmall + (msgRewardItem.Height/2) + (sprItem.Height/2),-0.1f);			
			// tmpY moves to the icon's top, so the next row starts one margin above it. Example:
			// margin 0.4 and icon height 1 place the item row at 0.4 and the gold row at 1.8,
			// leaving tmpY at 2.8 for the title.
			tmpY = sprItem.transform.localPosition.y + sprItem.Height;
			
			// tmpMaxX keeps the widest right edge plus margin, and this becomes the background
			// width.
			float tmpMoneyWidth = msgRewardItem.transform.localPosition.x + msgRewardItem.Width + tmpMarginSmall;
			if (tmpMoneyWidth > tmpMaxX)
				tmpMaxX = tmpMoneyWidth;
		}		

		// if we need to display gold.
		if (tmpGold > 0)
		{
			// add gold icon
			sprGold = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3073, 1.0f, 1.0f);
			AddChild(sprGold);		
			sprGold.transform.localPosition = new Vector3 (tmpMarginSmall, tmpY + tmpMarginSmall,-0.1f);
			
			// add gold amount
			msgRewardGold = TextMeshBase.CreateNew();
			AddChild(msgRewardGold);			
			msgRewardGold.Text = tmpGold.ToString();
			msgRewardGold.transform.localPosition = new Vector3(sprGold.transform.localPosition.x + sprGold.Width + tmpMarginSmall, tmpY + tmpMarginSmall + (msgRewardGold.Height/2) + (sprGold.Height/2),-0.1f);						
			tmpY = sprGold.transform.localPosition.y + sprGold.Height;

			float tmpMoneyWidth = msgRewardGold.transform.localPosition.x + msgRewardGold.Width + tmpMarginSmall;
			if (tmpMoneyWidth > tmpMaxX)
				tmpMaxX = tmpMoneyWidth;
		}
		
		// add quest name text
		msgText = TextMeshBase.CreateNew();
		AddChild(msgText);
		// Without a quest, the title uses the puzzle's name.
		if (quest != null)
			msgText.Text = textManager.GetText("Quest_Completion") + "!#m#!" + quest.Name;
		else
			msgText.Text = textManager.GetText("Puzzle_Completion") + "!#m#!" + puzzle.Name;
		// The title goes on top. Its y includes its own height, and the background height is that
		// y plus one margin.
		msgText.transform.localPosition = new Vector3(tmpMarginSmall, tmpY + tmpMarginSmall + msgText.Height,-0.1f);
		tmpY = msgText.transform.localPosition.y;
		
		float tmpMoneyWidth2 = msgText.transform.localPosition.x + msgText.Width + tmpMarginSmall;
		if (tmpMoneyWidth2 > tmpMaxX)
			tmpMaxX = tmpMoneyWidth2;
		
		// Finish up background for collision test		
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0.0f, 0.0f, 128.0f, 128.0f), tmpMaxX, tmpY + tmpMarginSmall);		
	}
}
