/*
 * Sets up a hidden accolade quest for Assassins only, with UnstoppableAccolade, four bazaar prep
 * types, a VenomSwordItem reward and SilverAssassinDungeon as its dungeon. The constructor fills
 * inherited fields, including the localized text and the map position. On completion it adds
 * AssassinQuest_03_Intro, and DoCompletionToast wraps one localized line in a quest toast panel
 * and posts it through EventManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class AssassinQuest_01 : AccoladeQuestBase
{
    public AssassinQuest_01()
    {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassAssassin));
        prepListBan = false;
        accolade = typeof(UnstoppableAccolade);

        prepList.Add(typeof(Bazaar_SummonShop));
        prepList.Add(typeof(Bazaar_Apothecary));
        prepList.Add(typeof(Bazaar_QuestItems));
        prepList.Add(typeof(Bazaar_Tier3Items));
        rewardItem = new VenomSwordItem();
        dungeonType = typeof(SilverAssassinDungeon);
        // The next link in the assassin chain is AssassinQuest_03_Intro, which requires
        // CultQuest01 before it adds AssassinQuest_03.
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AssassinQuest_03_Intro));
        name = TextManager.getTextManager().GetText("Quest_Assassin01_Name");
        description = TextManager.getTextManager().GetText("Quest_Assassin01_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Assassin02");
        // AssassinQuest_03 uses the same map position.
        buildingPos = new Vector2(17.5f, 11f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Assassin01_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
