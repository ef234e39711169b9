/*
 * Sets up a hidden VictoryQuestBase quest for ClassWarlord, with SilverWarlordDungeon paired with
 * 1 as its goal and a TriSwordItem as rewardItem. It fills prepList with ten types, sets a hint,
 * registers WarlordQuest_03_Intro, and posts one quest-panel toast.
 */
using System.Collections.Generic;

public class WarlordQuest_02 : VictoryQuestBase
{
    public WarlordQuest_02() : base()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        // The first six prepList entries (three GlyphMagnet and three PickupSwap types) match
        // WizardQuest_02's whole list. The four ThiefDen types after them make ten in all, kept in
        // the order added.
        prepList.Add(typeof(GlyphMagnet_Fireball));
        prepList.Add(typeof(GlyphMagnet_Extra));
        prepList.Add(typeof(GlyphMagnet_Defend));
        prepList.Add(typeof(PickupSwap_HealthForAttack));
        prepList.Add(typeof(PickupSwap_AttackForMana));
        prepList.Add(typeof(PickupSwap_ManaForHealth));
        prepList.Add(typeof(ThiefDen_Market));
        prepList.Add(typeof(ThiefDen_BossBet));
        prepList.Add(typeof(ThiefDen_Smugglers));
        prepList.Add(typeof(ThiefDen_Bear));
        classList.Add(typeof(ClassWarlord));
        rewardItem = new TriSwordItem();
        dungeonGoal.Add(typeof(SilverWarlordDungeon), 1);
        // WarlordQuest_03_Intro requires WizardGatewayQuest01 and then registers WarlordQuest_03.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(WarlordQuest_03_Intro) });
        name = TextManager.getTextManager().GetText("Quest_Warlord02_Name");
        description = TextManager.getTextManager().GetText("Quest_Warlord02_Description");
        // This is the hint text key for this quest's unavailable state.
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Warlord02");
    }
    
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Warlord02_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
