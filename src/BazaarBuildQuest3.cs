/*
 * Hidden building quest for the level-three Bazaar, added by BazaarQuest5. It registers no
 * completion events and no toast override.
 */
using UnityEngine;

public class BazaarBuildQuest3 : BuildingQuestBase
{

    public BazaarBuildQuest3()
        : base()
    {
        this.buildings.Add(typeof(Bazaar_lvl3));
        anyOneBuilding = true;
        hidden = true;
        active = true;

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }
}
