/*
 * Handles the two ways out of the score screen. Leaving goes back to the kingdom scene behind a
 * loading panel. Restarting re-enters the gameplay scene, either by paying for the chosen
 * preparations or, when gold falls short, by offering a confirmation whose arguments lead to the
 * branch that wipes the preparations.
 */
using UnityEngine;
using System.Collections.Generic; // for Lists
using System;

public class ScoreScreenHandler : GameEventHandler
{
	public ScoreScreenHandler() : base(1)
	{
        typeList.Add(typeof(LeaveScoreScreenEvent));
        typeList.Add(typeof(RestartRunEvent));
	}

	public virtual void ProcessGameEvent(LeaveScoreScreenEvent _event)
	{
        LoadingPanel.CreateNew();
        Application.LoadLevel("KingdomScene");
	}

	public virtual void ProcessGameEvent(RestartRunEvent _event)
	{
        // As GameHandler does: the demo keeps no save, so it restarts at once.
        if (InfoCarrier.GetInfoCarrier().DemoMode)
        {
            EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
            return;
        }
        // Sums the Cost of every preparation slot. For example, slots costing 50 and 30 give 80.
        int cost = 0;
        foreach (BuildingSlot building in InfoCarrier.GetInfoCarrier().Preparations)
        {
            cost += building.Cost;
        }
        // With a cost of 80 and 100 gold, the event is raised again as (false, false), which falls
        // to the last branch and sends a SaveRunRestartEvent with the cost. With 60 gold, the
        // confirmation carries (false, true), which matches the wipePreps branch.
        if (_event.checkMoney)
        {
            //check if player has enough
            if (InfoCarrier.GetInfoCarrier().SaveData.KingdomGold >= cost)
            {
                EventManager.AddEvent(new RestartRunEvent(false, false));
            }
            else
            {
                ConfirmationPanel.CreateNew(TextManager.getTextManager().GetText("System_RestartRunConfirm"), 
                                            typeof(RestartRunEvent), 
                                            new System.Object[2] { false, true });
            }
        }
        else if (_event.wipePreps)
        {
            InfoCarrier.GetInfoCarrier().Preparations.Clear();
            // Wiped preparations are left with a single PotionSlot.
            InfoCarrier.GetInfoCarrier().Preparations.Add(new PotionSlot());
            EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
        }
        else
        {
            EventManager.AddEvent(new SaveRunRestartEvent(InfoCarrier.GetInfoCarrier().ProfileName, cost));
        }	
    }
}
