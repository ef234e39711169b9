/*
 * Configures a hidden quest that places GodsGlowingGuardianSetPiece in TundraRegion02, with
 * PriestGatewayDungeon as dungeonType. Its completion events add GodGlowingGuardian, two follow-up
 * quests and GGPuzzles.
 */
using UnityEngine;

public class FindGlowingGuardianQuest : QuestBase
{
    public FindGlowingGuardianQuest() : base()
    {
        active = true;
        hidden = true;

        setPiece = typeof(GodsGlowingGuardianSetPiece);
        // FindTransmuterBoss2Quest uses this same PriestGatewayDungeon type.
        dungeonType = typeof(PriestGatewayDungeon);
        regionType = typeof(TundraRegion02);
        questHandlerType = typeof(FindGlowingGuardianQuestHandler);
        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[]{ typeof(GodGlowingGuardian) } );
        // Two quests branch from here: FindWitchQuest, and FindDraculQuest, which shares
        // TundraRegion02 and registers FindGodsMultiQuest.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindWitchQuest) } );
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindDraculQuest) } );
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[]{ typeof(GGPuzzles) });

        name = "FindGlowingGuardian";
        description = "FindGlowingGuardian";
    }
}
