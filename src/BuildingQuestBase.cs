/// <summary>
/// A quest base that only sets a default name and description; subclass constructors run afterwards
/// and overwrite them.
/// </summary>
public class BuildingQuestBase : QuestBase
{
    public BuildingQuestBase()
    {
        name = "TEST QUEST";
        description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }
}
