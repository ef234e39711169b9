/*
 * Declares one event class per sound cue, each with a delay field and sometimes an extra flag or
 * an integer strength. Every constructor copies its arguments into public fields and sets
 * storeEvent to false, so the classes differ only in type and payload. Some constructors default
 * the delay to 0f, so a call such as new AudioGoldPickupEvent() gives an immediate cue, while
 * others require it. Flags such as onPlayer, hitTwice, magical, stacking and useBoth, and the
 * strength value, pass through without any check.
 */
using UnityEngine;

/// <summary>
/// The delay has no default here, so every caller must state it, even when it is 0f.
/// </summary>
public class AudioBossKillEvent : GameEvent
{
    public float delay;

    public AudioBossKillEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioBuffEvent : GameEvent
{
    public float delay;

    public AudioBuffEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioConvertFullEvent : GameEvent
{
    public float delay;

    public AudioConvertFullEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioConvertItemEvent : GameEvent
{
    public float delay;

    /// <summary>
    /// With the default parameter, new AudioConvertItemEvent() yields a delay of 0f.
    /// </summary>
    public AudioConvertItemEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
} 

/// <summary>
/// Both delay and onPlayer are required, unlike AudioLifestealEvent, where both have defaults.
/// </summary>
public class AudioCorrosionEvent : GameEvent
{
    public float delay;
    public bool onPlayer;

    public AudioCorrosionEvent(float _delay, bool _onPlayer)
    {
        delay = _delay;
        onPlayer = _onPlayer;
        storeEvent = false;
    }
}


/// <summary>
/// Delay only, while the On and Off classes below add an onPlayer flag.
/// </summary>
public class AudioDeathProtectEvent : GameEvent
{
    public float delay;

    public AudioDeathProtectEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// Named without the Event suffix, but it is still a GameEvent with the same delay-and-onPlayer
/// payload as AudioDeathProtectOn.
/// </summary>
public class AudioDeathProtectOff : GameEvent
{
    public float delay;
    public bool onPlayer;

    public AudioDeathProtectOff(float _delay, bool _onPlayer)
    {
        delay = _delay;
        onPlayer = _onPlayer;
        storeEvent = false;
    }
}

public class AudioDeathProtectOn : GameEvent
{
    public float delay;
    public bool onPlayer;

    public AudioDeathProtectOn(float _delay, bool _onPlayer)
    {
        delay = _delay;
        onPlayer = _onPlayer;
        storeEvent = false;
    }
}

public class AudioDebuffEvent : GameEvent
{
    public float delay;

    public AudioDebuffEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioDodgeEvent : GameEvent
{
    public float delay;

    public AudioDodgeEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// strength is copied as given, with no range check.
/// </summary>
public class AudioEnemyHitEvent : GameEvent
{
    public float delay;
    public int strength;

    public AudioEnemyHitEvent(float _delay, int _strength)
    {
        delay = _delay;
        strength = _strength;
        storeEvent = false;
    }
}

/// <summary>
/// Of the three fireball cues, only the start cue defaults its delay to 0f; end-loop and hit
/// require it.
/// </summary>
public class AudioFireballEndLoopEvent : GameEvent
{
    public float delay;

    public AudioFireballEndLoopEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioFireballHitEvent : GameEvent
{
    public float delay;

    public AudioFireballHitEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioFireballStartEvent : GameEvent
{
    public float delay;

    public AudioFireballStartEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioFirstStrikeCastEvent : GameEvent
{
    public float delay;

    public AudioFirstStrikeCastEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// The default delay lets new AudioGoldPickupEvent() stand for a cue with delay 0f.
/// </summary>
public class AudioGoldPickupEvent : GameEvent
{
    public float delay;

    public AudioGoldPickupEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioHealCastEvent : GameEvent
{
    public float delay;

    public AudioHealCastEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// In the knockback group, the cancel and load cues default the delay to 0f, while the plain and
/// hit cues require it.
/// </summary>
public class AudioKnockBackCancelEvent : GameEvent
{
    public float delay;

    public AudioKnockBackCancelEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioKnockBackEvent : GameEvent
{
    public float delay;

    public AudioKnockBackEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// hitTwice has no default, so every caller chooses between a single and a double hit.
/// </summary>
public class AudioKnockBackHitEvent : GameEvent
{
    public float delay;
    public bool hitTwice;

    public AudioKnockBackHitEvent(float _delay, bool _hitTwice)
    {
        delay = _delay;
        hitTwice = _hitTwice;
        storeEvent = false;
    }
}

public class AudioKnockBackLoadEvent : GameEvent
{
    public float delay;

    public AudioKnockBackLoadEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// Lemmisi cast defaults the delay to 0f, whereas level-up, might-cast, pickup and potion-quaff
/// cues require it.
/// </summary>
public class AudioLemmisiCastEvent : GameEvent
{
    public float delay;

    public AudioLemmisiCastEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioLevelUpEvent : GameEvent
{
    public float delay;

    public AudioLevelUpEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// Both parameters have defaults: new AudioLifestealEvent() gives delay 0f and onPlayer false, and
/// new AudioLifestealEvent(0.5f) still leaves onPlayer false.
/// </summary>
public class AudioLifestealEvent : GameEvent
{
    public float delay;
    public bool onPlayer;

    public AudioLifestealEvent(float _delay = 0f, bool _onPlayer = false)
    {
        delay = _delay;
        onPlayer = _onPlayer;
        storeEvent = false;
    }
}

public class AudioManaburnEvent : GameEvent
{
    public float delay;
    public bool onPlayer;

    /// <summary>
    /// The parameter is named _isOnPlayer but is stored in onPlayer, as in AudioPoisonEvent.
    /// </summary>
    public AudioManaburnEvent(float _delay, bool _isOnPlayer)
    {
        delay = _delay;
        onPlayer = _isOnPlayer;
        storeEvent = false;
    }
}

public class AudioMightCastEvent : GameEvent
{
    public float delay;

    public AudioMightCastEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// The petrify cancel cue requires a delay, while the load cue below defaults it to 0f.
/// </summary>
public class AudioPetrifyCancelEvent : GameEvent
{
    public float delay;

    public AudioPetrifyCancelEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioPetrifyLoadEvent : GameEvent
{
    public float delay;

    public AudioPetrifyLoadEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioPickupEvent : GameEvent
{
    public float delay;

    public AudioPickupEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// magical and stacking are separate required flags, so all four combinations can be expressed.
/// </summary>
public class AudioPickupItemEvent : GameEvent
{
    public float delay;
    public bool magical;
    public bool stacking;

    public AudioPickupItemEvent(float _delay, bool _magical, bool _stacking)
    {
        delay = _delay;
        magical = _magical;
        stacking = _stacking;
        storeEvent = false;
    }
}

/// <summary>
/// The piety gain and loss cues both default the delay to 0f.
/// </summary>
public class AudioPietyGainEvent : GameEvent
{
    public float delay;

    public AudioPietyGainEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioPietyLossEvent : GameEvent
{
    public float delay;

    public AudioPietyLossEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// Mirrors AudioEnemyHitEvent: a delay plus an unchecked integer strength.
/// </summary>
public class AudioPlayerHitEvent : GameEvent
{
    public float delay;
    public int strength;

    public AudioPlayerHitEvent(float _delay, int _strength)
    {
        delay = _delay;
        strength = _strength;
        storeEvent = false;
    }
}

/// <summary>
/// Of the poison family, cancel and cast require a delay, the plain cue adds onPlayer, and the load
/// cue defaults the delay to 0f.
/// </summary>
public class AudioPoisonCancelEvent : GameEvent
{
    public float delay;

    public AudioPoisonCancelEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioPoisonCastEvent : GameEvent
{
    public float delay;

    public AudioPoisonCastEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioPoisonEvent : GameEvent
{
    public float delay;
    public bool onPlayer;

    public AudioPoisonEvent(float _delay, bool _isOnPlayer)
    {
        delay = _delay;
        onPlayer = _isOnPlayer;
        storeEvent = false;
    }
}

public class AudioPoisonLoadEvent : GameEvent
{
    public float delay;

    public AudioPoisonLoadEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioPotionQuaffEvent : GameEvent
{
    public float delay;

    public AudioPotionQuaffEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// The slice, spell-fail and summon-cast cues all require their delay.
/// </summary>
public class AudioSliceEvent : GameEvent
{
    public float delay;

    public AudioSliceEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioSpellFailEvent : GameEvent
{
    public float delay;

    public AudioSpellFailEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioSummonCastEvent : GameEvent
{
    public float delay;

    public AudioSummonCastEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// Teleport cancel requires its delay, while the cast and load cues default it to 0f.
/// </summary>
public class AudioTeleportCancelEvent : GameEvent
{
    public float delay;

    public AudioTeleportCancelEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioTeleportCastEvent : GameEvent
{
    public float delay;

    public AudioTeleportCastEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioTeleportLoadEvent : GameEvent
{
    public float delay;

    public AudioTeleportLoadEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// Wall-break cancel requires a delay; the load cue below defaults it to 0f.
/// </summary>
public class AudioWallBreakCancelEvent : GameEvent
{
    public float delay;

    public AudioWallBreakCancelEvent(float _delay)
    {
        delay = _delay;
        storeEvent = false;
    }
}

public class AudioWallBreakEvent : GameEvent
{
    public float delay;
    public bool useBoth;

    /// <summary>
    /// useBoth defaults to false, so new AudioWallBreakEvent(0.2f) carries delay 0.2f and useBoth
    /// false.
    /// </summary>
    public AudioWallBreakEvent(float _delay, bool _useBoth = false)
    {
        delay = _delay;
        useBoth = _useBoth;
        storeEvent = false;
    }
}

public class AudioWallBreakLoadEvent : GameEvent
{
    public float delay;

    public AudioWallBreakLoadEvent(float _delay = 0f)
    {
        delay = _delay;
        storeEvent = false;
    }
}

/// <summary>
/// A delay plus a required onPlayer flag, the same shape as AudioCorrosionEvent.
/// </summary>
public class AudioWeakenEvent : GameEvent
{
    public float delay;
    public bool onPlayer;

    public AudioWeakenEvent(float _delay, bool _onPlayer)
    {
        delay = _delay;
        onPlayer = _onPlayer;
        storeEvent = false;
    }
}
