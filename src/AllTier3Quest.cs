/*
 * Hidden building quest listing the level-three guild, thief den, church and wizards tower. It
 * adds PuristDenQuest on completion.
 */
using UnityEngine;

public class AllTier3Quest : BuildingQuestBase
{

    public AllTier3Quest()
        : base()
    {
        this.buildings.Add(typeof(AdventurersGuild_lvl3));
        this.buildings.Add(typeof(ThiefDen_lvl3));
        this.buildings.Add(typeof(Church_lvl3));
        this.buildings.Add(typeof(WizardsTower_lvl3));
        // This is the only building quest in these files that sets this flag to false; all the
        // others set it true.
        this.anyOneBuilding = false;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(PuristDenQuest));

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }
}
