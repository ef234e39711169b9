/*
 * Sets up a hidden VictoryQuestBase quest for ClassWizard, with SilverWizardDungeon paired with 1
 * as its goal and a MagePlateItem as rewardItem. It fills prepList with six types and registers
 * WizardQuest_03_Intro. Unlike the Warlord counterpart, it sets no hint.
 */
using System.Collections.Generic;

public class WizardQuest_02 : VictoryQuestBase
{
    public WizardQuest_02() : base()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        // These six entries are the same types, in the same order, as the first six in
        // WarlordQuest_02.
        prepList.Add(typeof(GlyphMagnet_Fireball));
        prepList.Add(typeof(GlyphMagnet_Extra));
        prepList.Add(typeof(GlyphMagnet_Defend));
        prepList.Add(typeof(PickupSwap_HealthForAttack));
        prepList.Add(typeof(PickupSwap_AttackForMana));
        prepList.Add(typeof(PickupSwap_ManaForHealth));
        classList.Add(typeof(ClassWizard));
        rewardItem = new MagePlateItem();
        dungeonGoal.Add(typeof(SilverWizardDungeon), 1);
        // WizardQuest_03_Intro requires FindMysteraQuest before it registers WizardQuest_03.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(WizardQuest_03_Intro) });
        name = TextManager.getTextManager().GetText("Quest_Wizard02_Name");
        description = TextManager.getTextManager().GetText("Quest_Wizard02_Description");
    }
    
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Wizard02_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
