/*
 * A hidden quest using GodsPactmakerSetPiece in GlobalRegion01 and FindPactmakerQuestHandler01,
 * whose only completion event adds FindPactmakerMultiQuest02.
 */
using UnityEngine;

public class FindPactmakerQuest01 : QuestBase
{
    public FindPactmakerQuest01() : base()
    {
        active = true;
        hidden = true;

        setPiece = typeof(GodsPactmakerSetPiece);
        regionType = typeof(GlobalRegion01);
        questHandlerType = typeof(FindPactmakerQuestHandler01);
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindPactmakerMultiQuest02) } );

        name = "FindGlowingGuardian";
        description = "FindGlowingGuardian";
    }
}
