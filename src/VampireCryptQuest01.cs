/// <summary>
/// A visible victory quest with a VampireCryptDungeon goal of 1, no class list and a reward of 250;
/// like SteelHallQuest01, on completion it spawns NamtarDungeon_Building.
/// </summary>
public class VampireCryptQuest01 : VictoryQuestBase
{
    public VampireCryptQuest01()
    {
        dungeonGoal.Add(typeof(VampireCryptDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        reward = 250;
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(NamtarDungeon_Building));
        name = TextManager.getTextManager().GetText("Quest_VampireCrypt01_Name");
        description = TextManager.getTextManager().GetText("Quest_VampireCrypt01_Description");
    }
}
