/*
 * A hidden quest matching FindPactmakerQuest01 except for FindPactmakerQuestHandler02 and the
 * FindPactmakerMultiQuest03 it registers.
 */
using UnityEngine;

public class FindPactmakerQuest02 : QuestBase
{
    public FindPactmakerQuest02() : base()
    {
        active = true;
        hidden = true;

        setPiece = typeof(GodsPactmakerSetPiece);
        regionType = typeof(GlobalRegion01);
        questHandlerType = typeof(FindPactmakerQuestHandler02);
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindPactmakerMultiQuest03) } );

        name = "FindGlowingGuardian";
        description = "FindGlowingGuardian";
    }
}
