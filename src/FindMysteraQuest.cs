/*
 * Configures a hidden quest that places GodsMysteraSetPiece in DesertRegion02 with
 * WizardGatewayDungeon as dungeonType. It registers GodMysteraAnnur, FindJehoraQuest and
 * MysteraPuzzles.
 */
using UnityEngine;

public class FindMysteraQuest : QuestBase
{
    public FindMysteraQuest() : base()
    {
        active = true;
        hidden = true;
        
        setPiece = typeof(GodsMysteraSetPiece);
        dungeonType = typeof(WizardGatewayDungeon);
        regionType = typeof(DesertRegion02);
        // WizardQuest_03_Intro lists this quest type in its requiredQuests.
        questHandlerType = typeof(FindMysteraQuestHandler);
        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[]{ typeof(GodMysteraAnnur) } );
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindJehoraQuest) } );
        AddCompletionEvent(typeof(AddPuzzleEvent), new object[]{ typeof(MysteraPuzzles) });

        name = "FindMystera";
        description = "FindMystera";
    }
}
