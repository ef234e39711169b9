/*
 * Configures a hidden quest that places GodsDraculSetPiece in TundraRegion02 under
 * FindDraculQuestHandler. It registers the GodDracul addition, FindGodsMultiQuest and
 * DraculPuzzles as completion events.
 */
using UnityEngine;

public class FindDraculQuest : QuestBase
{
    public FindDraculQuest() : base()
    {
        active = true;
        hidden = true;

        setPiece = typeof(GodsDraculSetPiece);
        regionType = typeof(TundraRegion02);
        questHandlerType = typeof(FindDraculQuestHandler);
        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[]{ typeof(GodDracul) } );
        // Binlor, Jehora and TikkiTooki register this same FindGodsMultiQuest type.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindGodsMultiQuest) } );
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[]{ typeof(DraculPuzzles) });

        name = "FindDracul";
        description = "FindGlowingGuardian";
    }
}
