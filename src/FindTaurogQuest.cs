/*
 * Configures a hidden quest that places GodsTaurogSetPiece in ForestRegion02 with
 * WarriorGatewayDungeon as dungeonType. It registers GodTaurog, FindBinlorQuest and TaurogPuzzles
 * as completion events.
 */
using UnityEngine;

public class FindTaurogQuest : QuestBase
{
    public FindTaurogQuest() : base()
    {
        active = true;
        hidden = true;
        
        setPiece = typeof(GodsTaurogSetPiece);
        dungeonType = typeof(WarriorGatewayDungeon);
        regionType = typeof(ForestRegion02);
        questHandlerType = typeof(FindTaurogQuestHandler);
        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[]{ typeof(GodTaurog) } );
        // FindBinlorQuest shares ForestRegion02 and in turn registers the Transmuter and
        // FindGodsMultiQuest types.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindBinlorQuest) } );
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[]{ typeof(TaurogPuzzles) });

        name = "FindTaurog";
        description = "FindTaurog";
    }
}
