/*
 * Sets up the first hidden Bloodmage accolade quest, with FaithlessAccolade, in
 * WarriorGatewayDungeon. Its only completion event adds BloodMageQuest_02_Intro. It sets no hint
 * or prep list and does not override the completion toast.
 */
using UnityEngine;

public class BloodMageQuest_01 : AccoladeQuestBase
{
    public BloodMageQuest_01()
    {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassBloodmage));
        accolade = typeof(FaithlessAccolade);
        dungeonType = typeof(WarriorGatewayDungeon);
        AddCompletionEvent(typeof(QuestAddEvent), typeof(BloodMageQuest_02_Intro));
        name = TextManager.getTextManager().GetText("Quest_Bloodmage01_Name");
        description = TextManager.getTextManager().GetText("Quest_Bloodmage01_Description");
        buildingPos = new Vector2(4.2f, 6.5f);
    }
}
