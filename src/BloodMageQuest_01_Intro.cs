/// <summary>
/// A hidden building quest for WizardsTower_lvl3, the only listed building. On completion it adds
/// BloodMageQuest_01, and its own name and description replace the base defaults.
/// </summary>
public class BloodMageQuest_01_Intro : BuildingQuestBase
{
    public BloodMageQuest_01_Intro()
    {
        buildings.Add(typeof(WizardsTower_lvl3));
        anyOneBuilding = true;
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestAddEvent), typeof(BloodMageQuest_01));
        name = "WIZARD TOWER LVL 3";
        description = "YOU NEED BLOODMAGE BEFORE BLOODMAGE QUESTS HAPPEN";
    }
}
