/*
 * Accolade quest for PriestGatewayDungeon with NoConversionAccolade, paying 500. Trophy15Quest
 * queues it.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class RandomQuest : AccoladeQuestBase
{
    public bool shouldReset = true;

	public RandomQuest()
	{
        // Every new instance queues a reset at the end of the event queue right away, in addition
        // to the reset it registers below as a completion event.
        EventManager.AddEventAtEndOfQueue(new ResetRandomQuestEvent());
		active = true;
        hidden = false;
		
		accolade = typeof(NoConversionAccolade);
        dungeonType = typeof(PriestGatewayDungeon);
		reward = 500;
		
        AddCompletionEvent(typeof(ResetRandomQuestEvent), new object[] {});
		
		name = TextManager.getTextManager().GetText("Quest_RandomQuest_Name");
		description = TextManager.getTextManager().GetText("Quest_RandomQuest_Description");
        
        buildingPos = new UnityEngine.Vector2(1f, 1f);
	}
}
