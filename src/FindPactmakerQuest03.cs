/*
 * A hidden quest matching FindPactmakerQuest01 except for FindPactmakerQuestHandler03 and the
 * FindPactmakerMultiQuest04 it registers.
 */
using UnityEngine;

public class FindPactmakerQuest03 : QuestBase
{
    public FindPactmakerQuest03() : base()
    {
        active = true;
        hidden = true;

        setPiece = typeof(GodsPactmakerSetPiece);
        regionType = typeof(GlobalRegion01);
        questHandlerType = typeof(FindPactmakerQuestHandler03);
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindPactmakerMultiQuest04) } );

        name = "FindGlowingGuardian";
        description = "FindGlowingGuardian";
    }
}
