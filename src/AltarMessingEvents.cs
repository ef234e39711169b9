/*
 * Plain data events for altar and god interactions. Each constructor only copies its arguments
 * into public fields for whatever listens for the event, and the only logic is in ToString. Most
 * boon classes derive from GodBoonEvent and add nothing, so the concrete type alone names the boon
 * while pietyCost and god sit in the base. Payload-free classes such as the pact triggers and the
 * Jehora punishments carry only GameEvent's own flags. Every constructor chains to GameEvent's, so
 * storeEvent starts true; ConvertGodEvent and OnWorshipEvent set it true again explicitly.
 */
using UnityEngine;
using System;

/// <summary>
/// Names the exact player and altar object involved, while AltarSmashLocationEvent names the altar
/// only by grid and cell.
/// </summary>
public class AltarSmashEvent : GameEvent
{
	public PlayerObject player;
	public AltarInteraction altar;
	/// <summary>
	/// Copied unchanged from the constructor and never read inside this class, so whatever it does
	/// happens in the event's consumers.
	/// </summary>
	public bool badShitHappens;

	public AltarSmashEvent(PlayerObject _player, AltarInteraction _altar, bool _badShitHappens) : base()
	{
		player = _player;
		altar = _altar;
		badShitHappens = _badShitHappens;
	}

	public override string ToString()
	{
		// GameEvent's ToString falls through to object.ToString, which gives the class name, so
		// this prints "AltarSmashEvent Altar has been smashed ".
		return base.ToString() + " Altar has been smashed ";
	}
}

/// <summary>
/// Describes a smash attempt by location instead of by object, so it can be built from a grid and a
/// cell alone.
/// </summary>
public class AltarSmashLocationEvent : GameEvent
{
	public GridLevel grid;
	public GridPos pos;
	public bool badShitHappens;

	public AltarSmashLocationEvent(GridLevel _grid, GridPos _pos, bool _badShitHappens) : base()
	{
		grid = _grid;
		pos = _pos;
		badShitHappens = _badShitHappens;
	}

	public override string ToString()
	{
		// The position is printed through GridPos.ToString, so the text after "at " is in whatever
		// format that method returns.
		return base.ToString() + " Altar smash attempt at " + pos.ToString();
	}
}

/// <summary>
/// Has no ToString override, so its text is only the class name from GameEvent. numWalls is passed
/// straight through with no range check.
/// </summary>
public class BinlorWallBlastEvent : GameEvent
{
    public PlayerObject player;
    public int numWalls;

    public BinlorWallBlastEvent(PlayerObject _player, int _numWalls)
        : base()
    {
        player = _player;
        numWalls = _numWalls;
    }
}


/// <summary>
/// Like the other Boon*Event classes, this adds no fields: the subclass type is what tells it
/// apart, and the cost and god live in GodBoonEvent.
/// </summary>
public class BoonHardinessEvent : GodBoonEvent
{
	public BoonHardinessEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonHeroicsEvent : GodBoonEvent
{
	public BoonHeroicsEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonMiningEvent : GodBoonEvent
{
	public BoonMiningEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonStoneFistEvent : GodBoonEvent
{
    public BoonStoneFistEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonStoneFormEvent : GodBoonEvent
{
    public BoonStoneFormEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonStoneHeartEvent : GodBoonEvent
{
	public BoonStoneHeartEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonStoneSkinEvent : GodBoonEvent
{
    public BoonStoneSkinEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonStoneSoupEvent : GodBoonEvent
{
	public BoonStoneSoupEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonWallWipeEvent : GodBoonEvent
{
    public BoonWallWipeEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

/// <summary>
/// Not a boon: it derives from GameEvent directly, so it has no piety cost or god, only the
/// wallScoring flag.
/// </summary>
public class ToggleDivineWallRemoveEvent : GameEvent
{
    public bool wallScoring;

    /// <summary>
    /// wallScoring is the only payload, and both true and false are stored as given.
    /// </summary>
    public ToggleDivineWallRemoveEvent(bool _wallScoring):base() { wallScoring = _wallScoring; }
}

public class BoonBloodCurseEvent : GodBoonEvent
{
    public BoonBloodCurseEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonBloodFuryEvent : GodBoonEvent
{
	public BoonBloodFuryEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonBloodHungerEvent : GodBoonEvent
{
	public BoonBloodHungerEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonBloodPowerEvent : GodBoonEvent
{
	public BoonBloodPowerEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonBloodShieldEvent : GodBoonEvent
{
	public BoonBloodShieldEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonBloodSwellEvent : GodBoonEvent
{
	public BoonBloodSwellEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonBloodTitheEvent : GodBoonEvent
{
	public BoonBloodTitheEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonClearanceEvent : GodBoonEvent
{
	public BoonClearanceEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonEarthPowerEvent : GodBoonEvent
{
    public BoonEarthPowerEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonEntangleEvent : GodBoonEvent
{
    public BoonEntangleEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonGreenbloodEvent : GodBoonEvent
{
    public BoonGreenbloodEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonPlantationEvent : GodBoonEvent
{
    public BoonPlantationEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonVineFormEvent : GodBoonEvent
{
	public BoonVineFormEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonAbsolutionEvent : GodBoonEvent
{
		public BoonAbsolutionEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonCleansingEvent : GodBoonEvent
{
	public BoonCleansingEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonDeathProtectionEvent : GodBoonEvent
{
	public BoonDeathProtectionEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonEnlightenEvent : GodBoonEvent
{
	public BoonEnlightenEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }

}

public class BoonFullRegenEvent : GodBoonEvent
{
	public BoonFullRegenEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonHumilityEvent : GodBoonEvent
{
	public BoonHumilityEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonProtectionEvent : GodBoonEvent
{
	public BoonProtectionEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonSanctifyEvent : GodBoonEvent
{
	public BoonSanctifyEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

/// <summary>
/// Shared base for every Boon*Event in this file. It is declared after many of its subclasses,
/// which C# allows because the order of types in a file does not matter.
/// </summary>
public class GodBoonEvent : GameEvent
{
	/// <summary>
	/// Stored as given with no range check, so a zero or negative cost passes through unchanged.
	/// </summary>
	public int pietyCost;
	public GodBase god;

	public GodBoonEvent(int _pietyCost, GodBase _god) : base()
	{
		pietyCost = _pietyCost;
		god = _god;
	}

	public override string ToString()
	{
		// Every boon subclass uses this text because none overrides it; for example, a
		// BoonMiningEvent with cost 15 prints "BoonMiningEvent get the first boon for 15 piety",
		// with the same wording for every boon.
		return base.ToString() + " get the first boon for " + pietyCost + " piety";
	}
}

//Sporeggar

public class BoonBolsteringEvent : GodBoonEvent
{
	/// <summary>
	/// Same marker pattern as the boons above, with no data beyond GodBoonEvent's cost and god.
	/// </summary>
	public BoonBolsteringEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonChaosEvent : GodBoonEvent
{
	public BoonChaosEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonHealthBoostEvent : GodBoonEvent
{
	public BoonHealthBoostEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonLastChanceEvent : GodBoonEvent
{
	public BoonLastChanceEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonMadnessEvent : GodBoonEvent
{
	public BoonMadnessEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonManaBoostEvent : GodBoonEvent
{
	public BoonManaBoostEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonPetitionEvent : GodBoonEvent
{
	public BoonPetitionEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonPolymorphEvent : GodBoonEvent
{
	public BoonPolymorphEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonRetaliationEvent : GodBoonEvent
{
	public BoonRetaliationEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

//Jehora

public class BoonFaithEvent : GodBoonEvent
{
	/// <summary>
	/// Another marker subclass. The group comments in this file are only labels; the base class and
	/// constructor shape are the same for every god.
	/// </summary>
	public BoonFaithEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonFlamesEvent : GodBoonEvent
{
	public BoonFlamesEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonGlyphMagnetEvent : GodBoonEvent
{
	public BoonGlyphMagnetEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonMagicEvent : GodBoonEvent
{
	public BoonMagicEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonManaLeakEvent : GodBoonEvent
{
	public BoonManaLeakEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonRefreshmentEvent : GodBoonEvent
{
	public BoonRefreshmentEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonWeakeningEvent : GodBoonEvent
{
	public BoonWeakeningEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

//Divine Pacts

public class BoonAlchemistPactEvent : GodBoonEvent
{
	/// <summary>
	/// The pact boons follow the same pattern. The matching Trigger*PactEvent classes below are
	/// separate GameEvents with no cost or god attached.
	/// </summary>
	public BoonAlchemistPactEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonBodyPactEvent : GodBoonEvent
{
	public BoonBodyPactEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonConsensusEvent : GodBoonEvent
{
	public BoonConsensusEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonExperienceEvent : GodBoonEvent
{
	public BoonExperienceEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonHealthEvent : GodBoonEvent
{
	public BoonHealthEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonManaEvent : GodBoonEvent
{
	public BoonManaEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonMindPactEvent : GodBoonEvent
{
	public BoonMindPactEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonScholarPactEvent : GodBoonEvent
{
	public BoonScholarPactEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonSpiritPactEvent : GodBoonEvent
{
	public BoonSpiritPactEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonWarriorPactEvent : GodBoonEvent
{
	public BoonWarriorPactEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

/// <summary>
/// Carries no data at all, so the type itself is the whole message and its text is just the class
/// name.
/// </summary>
public class PactAcceptEvent : GameEvent
{
	public PactAcceptEvent() : base()
	{

	}
}

/// <summary>
/// A payload-free trigger. Unlike BoonAlchemistPactEvent it does not derive from GodBoonEvent, so a
/// type check for GodBoonEvent does not match it.
/// </summary>
public class TriggerAlchemistPactEvent : GameEvent
{

	public TriggerAlchemistPactEvent() : base()
	{

	}
}

public class TriggerBodyPactEvent : GameEvent
{
	public TriggerBodyPactEvent() : base()
	{

	}
}

public class TriggerMindPactEvent : GameEvent
{

	public TriggerMindPactEvent() : base()
	{

	}
}

public class TriggerScholarPactEvent : GameEvent
{

	public TriggerScholarPactEvent() : base()
	{

	}
}

public class TriggerSpiritPactEvent : GameEvent
{

	public TriggerSpiritPactEvent() : base()
	{

	}
}

public class TriggerWarriorPactEvent : GameEvent
{

	public TriggerWarriorPactEvent() : base()
	{

	}
}

//Or'lok

public class BoonCommandEvent : GodBoonEvent
{
	/// <summary>
	/// Uses the same two-argument constructor as every boon and forwards it to GodBoonEvent
	/// unchanged.
	/// </summary>
	public BoonCommandEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonFuryEvent : GodBoonEvent
{
	public BoonFuryEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonMageshieldEvent : GodBoonEvent
{
	public BoonMageshieldEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonPenetrationEvent : GodBoonEvent
{
	public BoonPenetrationEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonRageEvent : GodBoonEvent
{
	public BoonRageEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonTaurogArmourEvent : GodBoonEvent
{
	public BoonTaurogArmourEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonTaurogBladeEvent : GodBoonEvent
{
	public BoonTaurogBladeEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonTaurogBootsEvent : GodBoonEvent
{
	public BoonTaurogBootsEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonTaurogHelmetEvent : GodBoonEvent
{
	public BoonTaurogHelmetEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonTaurogShieldEvent : GodBoonEvent
{
	public BoonTaurogShieldEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

//Vivep

public class BoonDodgingEvent : GodBoonEvent
{
	public BoonDodgingEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonFirstStrikeEvent : GodBoonEvent
{
	public BoonFirstStrikeEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonGoldEvent : GodBoonEvent
{
	public BoonGoldEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonLearningEvent : GodBoonEvent
{
	public BoonLearningEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonPoisonEvent : GodBoonEvent
{
	public BoonPoisonEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonQuickSilverEvent : GodBoonEvent
{
	public BoonQuickSilverEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonReflexEvent : GodBoonEvent
{
	public BoonReflexEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

public class BoonTributeEvent : GodBoonEvent
{
	public BoonTributeEvent(int _pietyCost, GodBase _god) : base(_pietyCost, _god) { }
}

//Boon stuffs
public class ConvertGodEvent : GameEvent
{
    /// <summary>
    /// Holds a System.Type rather than an instance, so this event creates no handler object.
    /// </summary>
    public Type godHandlerType;
    public GodBase god;
    public int pietyCost;

    public ConvertGodEvent(Type _godHandler, GodBase _god, int _pietyCost)
        : base()
    {
        godHandlerType = _godHandler;
        god = _god;
        pietyCost = _pietyCost;
        // Sets the same value GameEvent's constructor already set, so the event is stored like any
        // default event.
        storeEvent = true;
    }

    public override string ToString()
    {
        // The god is not included in the text, so every conversion prints the same message after
        // the class name.
        return base.ToString() + " Decided to worship ";
    }
}

public class OnWorshipEvent : GameEvent
{

    public OnWorshipEvent()
        : base()
    {
        // Same value as GameEvent's default, so this event is stored.
        storeEvent = true;
    }

    public override string ToString()
    {
        // Unlike the other overrides, this does not prepend base.ToString, so the class name is
        // missing from its text.
        return "The god gives it's initial piety";
    }
}

public class GodAngerEvent : GameEvent
{
    public PlayerObject player;
    public GodBase god;

    public GodAngerEvent(PlayerObject _player, GodBase _god)
        : base()
    {
        player = _player;
        god = _god;
    }

    public override string ToString()
    {
        // Calls god.ToString, so god must be non-null when the event is printed. The god's text
        // follows the class name with no space between them.
        return base.ToString() + god.ToString() + " has been angered through general means ";
    }
}

public class GodMenuShortcutEvent : GameEvent
{
    public PlayerObject player;
    /// <summary>
    /// Not assigned by the constructor, so it stays null unless something sets it after creation.
    /// </summary>
    public AltarInteraction altar;
    /// <summary>
    /// A snapshot of the player's cell at construction time that is kept even after the player
    /// moves. It is read from _player.GridPosX and GridPosY, so _player must not be null.
    /// </summary>
    public GridPos playerStartLocation;
    public bool keyDown;

    public GodMenuShortcutEvent(PlayerObject _player, bool _keyDown)
        : base()
    {
        player = _player;
        playerStartLocation = new GridPos(_player.GridPosX, _player.GridPosY);
        keyDown = _keyDown;
    }

    public override string ToString()
    {
        // keyDown selects the message: true for the jump to the altar, false for the return from
        // it.
        if (keyDown)
            return base.ToString() + " Shortcutting to altar...";
        else
            return base.ToString() + " returning from altar shortcut...";
    }
}

public class GodPunishmentEvent : GameEvent
{
    /// <summary>
    /// Only the player is recorded; neither the god nor any piety amount is carried.
    /// </summary>
    public PlayerObject player;

    public GodPunishmentEvent(PlayerObject _player)
        : base()
    {
        player = _player;
    }

    public override string ToString()
    {
        // The text says piety fell below zero, but this class checks nothing; whoever raises the
        // event decides when that holds.
        return base.ToString() + " Piety has dropped below zero ";
    }
}

//Jehora Punishments

public class JehoraCorrodeEvent : GameEvent
{
	/// <summary>
	/// Each Jehora punishment below carries no data; only the class and the word in ToString tell
	/// corrode, health and weaken apart.
	/// </summary>
	public JehoraCorrodeEvent(): base()
	{
		
	}
	
	public override string ToString()
	{
		return base.ToString() + " corrode punishment, Jehora";
	}
}

public class JehoraHealthEvent : GameEvent
{
	public JehoraHealthEvent(): base()
	{
		
	}
	
	public override string ToString()
	{
		return base.ToString() + " health punishment, Jehora";
	}
}

public class JehoraWeakenEvent : GameEvent
{
	public JehoraWeakenEvent(): base()
	{
		
	}
	
	public override string ToString()
	{
		return base.ToString() + " weaken punishment, Jehora";
	}
}
