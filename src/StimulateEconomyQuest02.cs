/// <summary>
/// Same setup as StimulateEconomyQuest but on GnomeDungeon, with its own 02 text keys and building
/// position; StimulateEconomyMultiQuest lists it as its second required quest.
/// </summary>
public class StimulateEconomyQuest02 : VictoryQuestBase
{
    public StimulateEconomyQuest02()
    {
        this.active = true;
        this.hidden = false;
        this.dungeonType = typeof(GnomeDungeon);
        this.questHandlerType = typeof(StimulateEconomyQuestHandler);


        this.name = TextManager.getTextManager().GetText("Quest_StimulateEconomy02_Name");
        this.description = TextManager.getTextManager().GetText("Quest_StimulateEconomy02_Description");
        this.buildingPos = new UnityEngine.Vector2(7.5f, 12f);
    }
}
