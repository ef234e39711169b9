/// <summary>
/// Hidden building quest listing Witch_lvl2 that adds WitchQuest04 on completion, with literal test
/// text and the inherited DoCompletionToast.
/// </summary>
public class WitchHutQuest2 : BuildingQuestBase
{
    public WitchHutQuest2()
    {
        this.buildings.Add(typeof(Witch_lvl2));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(WitchQuest04) });

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }
}
