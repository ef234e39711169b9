/*
 * Defines the last Transmuter boss quest, using ThiefGatewayDungeon and TransmuterRockHeartItem.
 * Unlike Boss1 and Boss2, this constructor registers no QuestAddEvent. It instead adds the
 * ClassTransmuter codex entry and gives a RockHeartItem reward, and its toast method posts two
 * toasts.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindTransmuterBoss3Quest : ItemQuestBase
{
    public FindTransmuterBoss3Quest() : base()
    {
        active = true;
        hidden = false;

        setPiece = typeof(FindTransmuterBoss3SetPiece);
        dungeonType = typeof(ThiefGatewayDungeon);
        questHandlerType = typeof(ItemQuestHandler);
        item = typeof(TransmuterRockHeartItem);

        // rewardItem is a RockHeartItem instance, a different type from the
        // TransmuterRockHeartItem type stored in item.
        rewardItem = new RockHeartItem();

        name = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss3_Name");
        description = TextManager.getTextManager().GetText("Quest_FindTransmuterBoss3_Description");
        // The codex argument is the full type name string from Type.ToString.
        AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[]{ typeof(ClassTransmuter).ToString() });
        buildingPos = new Vector2(8.7f, 5.7f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuterBoss3_Completion")));
        
        // The quest panel is posted first and the class panel second, and the class panel is
        // passed null rather than a list of text panels.
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassTransmuter(), null)));
    }
}
