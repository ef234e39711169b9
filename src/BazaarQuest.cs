/*
 * BazaarQuest5 is the only one with a count, listing RevenantDungeon at 1 in DungeonList.
 */
using UnityEngine;
using System.Collections.Generic;

//The opening quest for Bazar. Get the scroll, and build the shop

public class BazaarQuest : ItemQuestBase
{

    /// <summary>
    /// Sets up the opening hidden item quest for the bazaar, using ItemQuestHandler with
    /// BazaarScrollItem as its item. Completion spawns the level-zero Bazaar building and adds
    /// BazaarQuest2. The toast is a text panel under the bazaar heading with two intro messages.
    /// </summary>
    public BazaarQuest()
        : base()
    {
        this.questHandlerType = typeof(ItemQuestHandler);
        this.item = typeof(BazaarScrollItem);
        this.hidden = true;
        this.active = true;

        // The building is spawned at level zero; BazaarQuest2 then waits on Bazaar_lvl1.
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(Bazaar_lvl0));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BazaarQuest2));
        
        this.name = "BAZAR";
        this.description = "GET THE BAZAR SCROLL";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Intro00")));
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Intro01")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Heading"), cMessages)));
    }
}
