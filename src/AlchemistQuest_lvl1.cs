/*
 * Hidden building quest over the first two Alchemist levels. It does not override
 * DoCompletionToast and only registers FindTinkerQuest to be added on completion.
 */
using UnityEngine;

public class AlchemistQuest_lvl1 : BuildingQuestBase
{

    public AlchemistQuest_lvl1()
        : base()
    {
        this.buildings.Add(typeof(Alchemist_lvl1));
        this.buildings.Add(typeof(Alchemist_lvl2));
        this.anyOneBuilding = true; 
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(FindTinkerQuest));

        this.name = "ALCHEMIST";
        this.description = "GET THE PHILOSOPHER'S STONE HARRY!";
    }
}
