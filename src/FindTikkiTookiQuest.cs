/*
 * Configures a hidden quest that places GodsTikkiTookiSetPiece02 in SwampRegion02 under
 * FindTikkiTookiQuestHandler. It registers GodTikkiTooki, FindGodsMultiQuest and TikkiPuzzles.
 */
using UnityEngine;

public class FindTikkiTookiQuest : QuestBase
{
    public FindTikkiTookiQuest() : base()
    {
        active = true;
        hidden = true;

        setPiece = typeof(GodsTikkiTookiSetPiece02);
        regionType = typeof(SwampRegion02);
        questHandlerType = typeof(FindTikkiTookiQuestHandler);
        // FindEarthmotherQuest registers this quest, so the two share SwampRegion02.
        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[]{ typeof(GodTikkiTooki) } );
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindGodsMultiQuest) } );
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[]{ typeof(TikkiPuzzles) });

        name = "FindTikkiTooki";
        description = "FindTikkiTooki";
    }
}
