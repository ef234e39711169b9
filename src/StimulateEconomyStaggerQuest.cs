/// <summary>
/// Hidden victory quest added by StimulateEconomyMultiQuest, with anyOneDungeon set over counts of
/// 1 for the three starting dungeons; completion opens the wizard and thief gateway lines, each a
/// dungeon building followed by a find quest and a gateway quest.
/// </summary>
public class StimulateEconomyStaggerQuest : VictoryQuestBase
{
    public StimulateEconomyStaggerQuest()
    {
        this.active = true;
        this.hidden = true;

        this.dungeonGoal.Add(typeof(StartingDungeon01), 1);
        this.dungeonGoal.Add(typeof(StartingDungeon02), 1);
        this.dungeonGoal.Add(typeof(StartingDungeon03), 1);
        this.anyOneDungeon = true;

        // Same building-then-two-quests shape as the warrior and priest blocks in
        // StimulateEconomyMultiQuest.
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(WizardGatewayDungeon_Building) });

        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(FindMysteraQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(WizardGatewayQuest01) });


        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(ThiefGatewayDungeon_Building) });

        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(FindEarthmotherQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(ThiefGatewayQuest01) });

        // Reuses the StimulateEconomyMultiQuest name, description and info keys, sprite number and
        // building position, so both show identical text and placement.
        this.name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
        this.description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");
        this.questInfoHeader = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Header");
        this.questInfoTooltip = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Tooltip");
        this.questInfoSpriteNum = 3073;
        this.buildingPos = new UnityEngine.Vector2(10.5f, 11f);
    }
}
