/*
 * Defines the first visible Transmuter boss quest, an ItemQuestBase using
 * FindTransmuterBoss1SetPiece in GnomeDungeon and handled by the generic ItemQuestHandler. Its
 * item type is TransmuterStoneHeartItem, and on completion it registers FindTransmuterBoss2Quest.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindTransmuterBoss1Quest : ItemQuestBase
{
    public FindTransmuterBoss1Quest() : base()
    {
        active = true;
        hidden = false;

        setPiece = typeof(FindTransmuterBoss1SetPiece);
        dungeonType = typeof(GnomeDungeon);
        questHandlerType = typeof(ItemQuestHandler);
        item = typeof(TransmuterStoneHeartItem);
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindTransmuterBoss2Quest) });

        // ItemQuestBase's constructor body runs before this one, so these assignments replace the
        // name and description it presets.
        name = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss1_Name");
        description = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss1_Description");
        // Boss2 and Boss3 each set their own buildingPos.
        buildingPos = new Vector2(8f, 9.5f);
    }



    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuterBoss1_Completion")));
        
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
