/*
 * Configures a hidden quest that places GodsJehoraSetPiece in DesertRegion02 under
 * FindJehoraQuestHandler. It registers the GodJehoraJeheyu addition, FindGodsMultiQuest and
 * JJPuzzles.
 */
using UnityEngine;

public class FindJehoraQuest : QuestBase
{
    public FindJehoraQuest() : base()
    {
        active = true;
        hidden = true;

        setPiece = typeof(GodsJehoraSetPiece);
        regionType = typeof(DesertRegion02);
        questHandlerType = typeof(FindJehoraQuestHandler);
        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[]{ typeof(GodJehoraJeheyu) } );
        // FindMysteraQuest registers this quest, and it shares that quest's DesertRegion02.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindGodsMultiQuest) } );
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[]{ typeof(JJPuzzles) });

        name = "FindGlowingGuardian";
        description = "FindGlowingGuardian";
    }
}
