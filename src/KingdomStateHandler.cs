/*
 * Switches the kingdom between states and picks the hint number shown to the player. A state
 * change pushes the new state to every building and dungeon overlay, queues a hint reset and
 * updates the interface. A hint event steps the number up or down by one. On zero it instead
 * recomputes the number from which buildings exist, which quests are finished and the current
 * gold. Panels are then refreshed only in the Building state.
 */
using System;
using System.Linq;

using UnityEngine;

public class KingdomStateHandler : GameEventHandler
{
    public KingdomStateHandler()
        : base(1)
    {
        typeList.Add(typeof(SetStateEvent));
        typeList.Add(typeof(SetHintEvent));
    }

    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        KingdomManager.kingdom.CurrentState = _event.newState;
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            building.SetStateOverlay(_event.newState);
        }
        foreach (DungeonBuildingBase _building in KingdomManager.kingdom.Dungeons)
        {
            _building.SetStateOverlay(_event.newState);
        }
        // The hint event is queued with 0 so the hint is recomputed from scratch for the new
        // state.
        EventManager.AddEvent(new SetHintEvent(0));
        KingdomManager.interfaceManager.SetState(_event.newState);
    }

    /// <summary>
    /// Compares exact types across both Buildings and Dungeons, so a subclass of _buildType does
    /// not count. Both lists are scanned in full, and any match returns true.
    /// </summary>
    public static bool BuildingExists(Type _buildType)
    {
        bool result = false;
        foreach (BuildingBase _building in KingdomManager.kingdom.Buildings)
        {
            if (_building.GetType() == _buildType)
            {
                result = true;
            }
        }
        foreach (DungeonBuildingBase _building in KingdomManager.kingdom.Dungeons)
        {
            if (_building.GetType() == _buildType)
            {
                result = true;
            }
        }

        return result;
    }

    public virtual void ProcessGameEvent(SetHintEvent _event)
    {
        // Positive and negative values move the hint by exactly one whatever their size. Only zero
        // triggers the recompute below.
        if (_event.newHint > 0)
        {
            KingdomManager.kingdom.HintNum++;
        }
        else if (_event.newHint < 0)
        {
            KingdomManager.kingdom.HintNum--;
        }
        else
        {
            // This is the result when none of the conditions below holds.
            KingdomManager.kingdom.HintNum = 1;

            // The checks run in sequence and each match overwrites the value before it, so the
            // last matching rule wins. Example: with a Tavern and an AdventurersGuild_lvl0,
            // HintNum ends at 2, not 3.
            if (BuildingExists(typeof(TutorialDungeon01_Building)) || BuildingExists(typeof(TutorialDungeon02_Building)))
            {
                KingdomManager.kingdom.HintNum = 0;
            }

            if (BuildingExists(typeof(Tavern)))
            {
                KingdomManager.kingdom.HintNum = 3;
            }

            if (BuildingExists(typeof(ExplorerGuild)) && InfoCarrier.GetInfoCarrier().NewPuzzles)
            {
                KingdomManager.kingdom.HintNum = 15;
            }

            if (BuildingExists(typeof(AdventurersGuild_lvl0)))
            {
                KingdomManager.kingdom.HintNum = 2;
            }

            // This needs the building, the quest in CompleteQuests and at least 400 gold. If any
            // one is missing, the earlier value stays.
            if (BuildingExists(typeof(BlackSmith_lvl1)) && KingdomManager.questManager.CompleteQuests.Contains(typeof(BlacksmithQuest2)) && KingdomManager.kingdom.Gold >= 400)
            {
                KingdomManager.kingdom.HintNum = 16;
            }

            if (BuildingExists(typeof(BlackSmith_lvl2)) && KingdomManager.questManager.CompleteQuests.Contains(typeof(BlacksmithQuest3)) && KingdomManager.kingdom.Gold >= 800)
            {
                KingdomManager.kingdom.HintNum = 17;
            }

            if (BuildingExists(typeof(ThiefDen_lvl0)) && BuildingExists(typeof(Church_lvl0)) && BuildingExists(typeof(WizardsTower_lvl0)) && KingdomManager.kingdom.Gold >= 150)
            {
                KingdomManager.kingdom.HintNum = 4;
            }

            if (BuildingExists(typeof(AdventurersGuild_lvl2)) && KingdomManager.kingdom.Gold >= 950)
            {
                KingdomManager.kingdom.HintNum = 9;
            }

            if (BuildingExists(typeof(ThiefDen_lvl2)) && KingdomManager.kingdom.Gold >= 950)
            {
                KingdomManager.kingdom.HintNum = 10;
            }

            if (BuildingExists(typeof(Church_lvl2)) && KingdomManager.kingdom.Gold >= 950)
            {
                KingdomManager.kingdom.HintNum = 11;
            }

            if (BuildingExists(typeof(WizardsTower_lvl2)) && KingdomManager.kingdom.Gold >= 950)
            {
                KingdomManager.kingdom.HintNum = 12;
            }

            if (BuildingExists(typeof(ElfHome_lvl0)) && BuildingExists(typeof(DwarfHome_lvl0)) && KingdomManager.kingdom.Gold >= 200)
            {
                KingdomManager.kingdom.HintNum = 14;
            }

            if (BuildingExists(typeof(AdventurersGuild_lvl1)) && KingdomManager.kingdom.Gold >= 650)
            {
                KingdomManager.kingdom.HintNum = 8;
            }

            if (BuildingExists(typeof(ThiefDen_lvl1)) && KingdomManager.kingdom.Gold >= 650)
            {
                KingdomManager.kingdom.HintNum = 5;
            }

            if (BuildingExists(typeof(Church_lvl1)) && KingdomManager.kingdom.Gold >= 650)
            {
                KingdomManager.kingdom.HintNum = 6;
            }

            if (BuildingExists(typeof(WizardsTower_lvl1)) && KingdomManager.kingdom.Gold >= 650)
            {
                KingdomManager.kingdom.HintNum = 7;
            }

            if (BuildingExists(typeof(BlackSmith)) && KingdomManager.kingdom.Gold >= 200)
            {
                KingdomManager.kingdom.HintNum = 13;
            }

            // Applies to a Bank_lvl1 without a Bazaar_lvl1. The Bazaar_lvl0 check right after
            // overrides it when that building exists.
            if (BuildingExists(typeof(Bank_lvl1)) && !BuildingExists(typeof(Bazaar_lvl1)))
            {
                KingdomManager.kingdom.HintNum = 19;
            }

            if (BuildingExists(typeof(Bazaar_lvl0)))
            {
                KingdomManager.kingdom.HintNum = 20;
            }

            // This is checked last, so a WarriorGatewayDungeon_Building with 150 gold or less
            // overrides every earlier result. This rule tests for at most 150 gold, where the
            // others test for a minimum.
            if (BuildingExists(typeof(WarriorGatewayDungeon_Building)) && KingdomManager.kingdom.Gold <= 150)
            {
                KingdomManager.kingdom.HintNum = 21;
            }
        }

        // Panels are refreshed only in the Building state. The other states keep the new number
        // until their next refresh.
        if (KingdomManager.kingdom.CurrentState == KingdomState.Building)
        {
            KingdomManager.interfaceManager.RefreshPanels();
        }
    }
}
