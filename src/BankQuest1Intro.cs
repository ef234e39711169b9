/*
 * Hidden victory quest added by BazaarQuest2. Its one completion event adds BankQuest1.
 */
using UnityEngine;

public class BankQuest1Intro : VictoryQuestBase
{
    
    public BankQuest1Intro() : base()
    {
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BankQuest1));

        this.name = "BANK STEPPING STONE QUEST";
        this.description = "BEAT ANY DUNGEON AFTER UPGRADING THE BAZAR TO LVL 1";
    }
}
