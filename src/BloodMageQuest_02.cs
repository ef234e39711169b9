/*
 * Sets up the hidden second Bloodmage accolade quest in SilverBloodMageDungeon, with a
 * VampireSwordItem reward. Its prep list is the widest in these quests: three glyph magnets, three
 * pickup swaps, the four bazaar types also used by AssassinQuest_01 and the six blacksmith types
 * also used by BerserkerQuest_02. On completion it adds BloodMageQuest_03_Intro. DoCompletionToast
 * posts one localized line as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class BloodMageQuest_02 : AccoladeQuestBase
{
    public BloodMageQuest_02()
    {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassBloodmage));
        accolade = typeof(FaithlessAccolade);
        prepListBan = false;

        prepList.Add(typeof(GlyphMagnet_Fireball));
        prepList.Add(typeof(GlyphMagnet_Extra));
        prepList.Add(typeof(GlyphMagnet_Defend));
        prepList.Add(typeof(PickupSwap_HealthForAttack));
        prepList.Add(typeof(PickupSwap_AttackForMana));
        prepList.Add(typeof(PickupSwap_ManaForHealth));
        prepList.Add(typeof(Bazaar_SummonShop));
        prepList.Add(typeof(Bazaar_Apothecary));
        prepList.Add(typeof(Bazaar_QuestItems));
        prepList.Add(typeof(Bazaar_Tier3Items));
        prepList.Add(typeof(BlackSmith_BearMace));
        prepList.Add(typeof(BlackSmith_ReallyBigSword));
        prepList.Add(typeof(BlackSmith_Sword));
        prepList.Add(typeof(BlackSmith_Shield));
        prepList.Add(typeof(BlackSmith_Badge));
        prepList.Add(typeof(BlackSmith_Whistle));
        // The reward item is built once for each quest instance, here in the constructor.
        rewardItem = new VampireSwordItem();
        dungeonType = typeof(SilverBloodMageDungeon);
        AddCompletionEvent(typeof(QuestAddEvent), typeof(BloodMageQuest_03_Intro));
        name = TextManager.getTextManager().GetText("Quest_Bloodmage02_Name");
        description = TextManager.getTextManager().GetText("Quest_Bloodmage02_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Bloodmage02");
        // The two Berserker quests use the same map position.
        buildingPos = new Vector2(3.5f, 7.5f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bloodmage02_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
