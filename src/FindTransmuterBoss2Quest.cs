/*
 * Defines the second visible Transmuter boss quest, using FindTransmuterBoss2SetPiece in
 * PriestGatewayDungeon under ItemQuestHandler. Its item type is TransmuterIceHeartItem, and it
 * registers FindTransmuterBoss3Quest.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindTransmuterBoss2Quest : ItemQuestBase
{
    public FindTransmuterBoss2Quest() : base()
    {
        active = true;
        hidden = false;

        setPiece = typeof(FindTransmuterBoss2SetPiece);
        // FindGlowingGuardianQuest also uses PriestGatewayDungeon.
        dungeonType = typeof(PriestGatewayDungeon);
        questHandlerType = typeof(ItemQuestHandler);
        item = typeof(TransmuterIceHeartItem);
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindTransmuterBoss3Quest) });

        // These overwrite the name and description set by ItemQuestBase, whose constructor body
        // has already run.
        name = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss2_Name");
        description = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss2_Description");
        buildingPos = new Vector2(15.5f, 10.5f);
    }



    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuterBoss2_Completion")));
        
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
