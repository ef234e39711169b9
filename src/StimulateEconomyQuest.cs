/// <summary>
/// Visible victory quest set on HalflingDungeon and driven by StimulateEconomyQuestHandler, with no
/// completion events or toast override; StimulateEconomyMultiQuest lists it as a required quest.
/// </summary>
public class StimulateEconomyQuest : VictoryQuestBase
{
    public StimulateEconomyQuest()
    {
        this.active = true;
        this.hidden = false;
        this.dungeonType = typeof(HalflingDungeon);
        this.questHandlerType = typeof(StimulateEconomyQuestHandler);


        this.name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
        this.description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");
        this.buildingPos = new UnityEngine.Vector2(13f, 12f);
    }
}
