/*
 * Configures a hidden quest that places GodsEarthmotherSetPiece in SwampRegion02. Unlike several
 * god quests, it also sets dungeonType. Its completion events add GodEarthmother,
 * FindTikkiTookiQuest and EarthPuzzles.
 */
using UnityEngine;

public class FindEarthmotherQuest : QuestBase
{
    public FindEarthmotherQuest() : base()
    {
        active = true;
        hidden = true;

        setPiece = typeof(GodsEarthmotherSetPiece);
        // FindTransmuterBoss3Quest uses this same ThiefGatewayDungeon type.
        dungeonType = typeof(ThiefGatewayDungeon);
        regionType = typeof(SwampRegion02);
        questHandlerType = typeof(FindEarthmotherQuestHandler);
        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[]{ typeof(GodEarthmother) } );
        // FindTikkiTookiQuest uses the same SwampRegion02.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindTikkiTookiQuest) } );
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[]{ typeof(EarthPuzzles) });

        name = "FindGlowingGuardian";
        description = "FindGlowingGuardian";
    }
}
