/*
 * Configures a hidden quest that places GodsBinlorSetPiece in ForestRegion02 under
 * FindBinlorQuestHandler. It registers four completion events: one adds GodBinlor, two add quest
 * types, and one adds BinlorPuzzles.
 */
using UnityEngine;

public class FindBinlorQuest : QuestBase
{
    public FindBinlorQuest() : base()
    {
        active = true;
        hidden = true;
        
        setPiece = typeof(GodsBinlorSetPiece);
        regionType = typeof(ForestRegion02);
        questHandlerType = typeof(FindBinlorQuestHandler);
        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[]{ typeof(GodBinlor) } );
        // FindTransmuterQuest opens the Transmuter chain, where each of Boss1 and Boss2 registers
        // the next boss quest.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindTransmuterQuest) } );
        // FindGodsMultiQuest is also registered by the Dracul, Jehora and TikkiTooki quests.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindGodsMultiQuest) } );
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[]{ typeof(BinlorPuzzles) });

        name = "FindBinlor";
        description = "FindBinlor";
    }
}
