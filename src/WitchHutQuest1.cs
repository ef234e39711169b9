/// <summary>
/// Hidden building quest listing Witch_lvl1, added by FindWitchQuest; completion adds WitchQuest01,
/// and it keeps the inherited DoCompletionToast.
/// </summary>
public class WitchHutQuest1 : BuildingQuestBase
{
    public WitchHutQuest1()
    {
        this.buildings.Add(typeof(Witch_lvl1));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(WitchQuest01) });

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }
}
