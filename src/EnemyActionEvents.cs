/*
 * Data events for enemy behaviour in combat and on the grid. Each constructor copies its arguments
 * into public fields, and a few also record state from the objects at creation time. The melee
 * events snapshot current player and enemy health into their final* fields and turn storeEvent
 * off, EnemyBlinkEvent captures the enemy's old cell, and EnemySpawnEvent flattens a GridPos into
 * two ints. Most ToString overrides read enemy.Name or enemy.Level, so those events need a
 * non-null enemy when printed.
 */
using UnityEngine;
using System;

public class EnemyAttemptMeleeDamageEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int damage;
    public int finalPlayerHealth;
    public int finalEnemyHealth;
    public float delay;
    public bool allowRetaliation;

    /// <summary>
    /// allowRetaliation and delay are copied unchanged; this class neither uses the delay nor
    /// enforces any range on it.
    /// </summary>
    public EnemyAttemptMeleeDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, bool _allowRetaliation, float _delay)
        : base()
    {
        player = _player;
        enemy = _enemy;
        damage = _damage;
        allowRetaliation = _allowRetaliation;
        delay = _delay;

        // Starts both final values at the current health, so they hold pre-hit values until
        // something overwrites them; for example, a player at 30 stays 30 here whatever the damage
        // is.
        finalPlayerHealth = player.Health;
        finalEnemyHealth = enemy.Health;
        // Turned off, overriding GameEvent's default, so this attempt is not kept with the stored
        // events.
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " (Damage: " + damage + ", delay: " + delay + ")";
    }
}

/// <summary>
/// Holds only the enemy, and its message reads enemy.Name, so a null enemy throws when the event is
/// printed.
/// </summary>
public class EnemyBerserkTriggerEvent : GameEvent
{
    public EnemyBase enemy;

    public EnemyBerserkTriggerEvent(EnemyBase _enemy)
        : base()
    {
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' triggered berserk";
    }
}

public class EnemyBlinkEvent : GameEvent
{
    public EnemyBase enemy;
    public GridPos gridPos;
    public GridPos oldGridPos;
    public bool distantAllowed;

    public EnemyBlinkEvent(EnemyBase _enemy, GridPos _gridPos, bool _distantAllowed)
        : base()
    {
        enemy = _enemy;
        // Read before gridPos is assigned, so oldGridPos is the enemy's cell at the moment the
        // event is built.
        oldGridPos = new GridPos(enemy.GridPosX, enemy.GridPosY);
        gridPos = _gridPos;
        distantAllowed = _distantAllowed;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' blinks";
    }
}

/// <summary>
/// Has no ToString override, so its text is only the class name. It carries a grid and raw x and y
/// ints instead of a GridPos.
/// </summary>
public class EnemyCheckTalkEvent : GameEvent
{
    public GridLevel grid;
    public int xGridPos;
    public int yGridPos;

    public EnemyCheckTalkEvent(GridLevel _grid, int _xGridPos, int _yGridPos)
        : base()
    {
        grid = _grid;
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
    }

}

/// <summary>
/// This event holds both the enemy and the player in the "knocks player back" message;
/// EnemyKnockBackEvent below holds a target enemy and a destination cell instead.
/// </summary>
public class EnemyDealKnockBackEvent : GameEvent
{
    public EnemyBase enemy;
    public PlayerObject player;
    public int knockDamage;

    public EnemyDealKnockBackEvent(EnemyBase _enemy, PlayerObject _player, int _knockDamage)
        : base()
    {
        enemy = _enemy;
        player = _player;
        knockDamage = _knockDamage;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' knocks player back";
    }
}

public class EnemyDealMeleeDamageEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int damage;
    public int finalPlayerHealth;
    public int finalEnemyHealth;
    public float delay;
    public bool allowRetaliation;
    /// <summary>
    /// Kept independent of damage; the constructor does not derive either value from the other.
    /// </summary>
    public bool dealsDamage;

    public EnemyDealMeleeDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, bool _allowRetaliation, float _delay, bool _dealsDamage)
        : base()
    {
        player = _player;
        enemy = _enemy;
        damage = _damage;
		dealsDamage = _dealsDamage;
        allowRetaliation = _allowRetaliation;
        delay = _delay;

        finalPlayerHealth = player.Health;
        finalEnemyHealth = enemy.Health;
        storeEvent = false;
    }

    public override string ToString()
    {
        // Uses the same format as the attempt event, so in the text the two differ only by class
        // name.
        return base.ToString() + " (Damage: " + damage + ", delay: " + delay + ")";
    }
}

public class EnemyDeathEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int predictedExperience;

    public EnemyDeathEvent(PlayerObject _player, EnemyBase _enemy)
        : base()
    {
        player = _player;
        enemy = _enemy;
        // Starts at zero and the constructor computes no experience, so any prediction must be
        // written in later.
        predictedExperience = 0;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' of level " + enemy.Level + " dies";
    }
}

public class EnemyDeathGazeEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int damage;
    /// <summary>
    /// Not set by the constructor, so both stay 0, unlike the melee events, which seed them from
    /// current health.
    /// </summary>
    public int finalPlayerHealth;
    public int finalEnemyHealth;

    public EnemyDeathGazeEvent(PlayerObject _player, EnemyBase _enemy, int _damage)
        : base()
    {
        player = _player;
        enemy = _enemy;
        damage = _damage;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy death gazed at.";
    }
}

public class EnemyKnockBackEvent : GameEvent
{
    public EnemyBase enemy;
    public GridPos gridPos;
    public int knockDamage;
    public bool didDamage;

    public EnemyKnockBackEvent(EnemyBase _enemy, GridPos _gridPos, int _knockDamage)
        : base()
    {
        enemy = _enemy;
        gridPos = _gridPos;
        knockDamage = _knockDamage;
        // Starts false, and nothing in this class sets it true.
        didDamage = false;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' is knocked back";
    }
}

public class EnemyManaBurnStrikeEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public EnemyManaBurnStrikeEvent(PlayerObject _player, EnemyBase _enemy)
        : base()
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Player Mana Burned";
    }
}

public class EnemyPetrifyEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public EnemyPetrifyEvent(PlayerObject _player, EnemyBase _enemy)
        : base()
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' of level " + enemy.Level + " has been petrified";
    }
}

/// <summary>
/// Carries no enemy or player, so it names no target; its text speaks of enemies in general.
/// </summary>
public class EnemyPoisonCureEvent : GameEvent
{
    public EnemyPoisonCureEvent()
        : base()
    {
    }

    public override string ToString()
    {
        return base.ToString() + " Enemies cured of poison";
    }
}

/// <summary>
/// EnemyPoisonEvent's text describes an attempt, EnemyPoisonedEvent's a poisoned enemy, and
/// EnemyPoisonStrikeEvent's a poisoned player; all three hold the same two references.
/// </summary>
public class EnemyPoisonEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public EnemyPoisonEvent(PlayerObject _player, EnemyBase _enemy)
        : base()
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Trying to poison Enemy '" + enemy.Name + "'.";
    }
}

public class EnemyPoisonStrikeEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public EnemyPoisonStrikeEvent(PlayerObject _player, EnemyBase _enemy)
        : base()
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Player poisoned. ";
    }
}

public class EnemyPoisonedEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public EnemyPoisonedEvent(PlayerObject _player, EnemyBase _enemy)
        : base()
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' of level " + enemy.Level + " poisoned.";
    }
}

/// <summary>
/// The message says "removed", but the class only holds the enemy and does no removal itself.
/// </summary>
public class EnemyQuietRemoveEvent : GameEvent
{
    public EnemyBase enemy;

    public EnemyQuietRemoveEvent(EnemyBase _enemy)
        : base()
    {
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' removed";
    }
}

public class EnemyRemoveSlowEvent : GameEvent
{
    public EnemyBase enemy;

    public EnemyRemoveSlowEvent(EnemyBase _enemy)
        : base()
    {
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' has Slow Effects removed";
    }
}

/// <summary>
/// The target is given as separate ints rather than a GridPos and is taken as given, with no bounds
/// check.
/// </summary>
public class EnemyRetreatEvent : GameEvent
{
    public EnemyBase enemy;
    public int targetX;
    public int targetY;

    public EnemyRetreatEvent(EnemyBase _enemy, int _targetX, int _targetY)
        : base()
    {
        enemy = _enemy;
        targetX = _targetX;
        targetY = _targetY;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' retreats";
    }
}

public class EnemyReviveEvent : GameEvent
{
    public EnemyBase enemy;

    public EnemyReviveEvent(EnemyBase _enemy)
        : base()
    {
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' revives";
    }
}

/// <summary>
/// dropItem is optional and stays null when omitted.
/// </summary>
public class EnemySpawnEvent : GameEvent
{
    public Type enemyType;
    public int level;
    public int gridX;
    public int gridY;
    public InventoryItem dropItem;
    public GridLevel parentLevel;

    /// <summary>
    /// The GridPos is split into gridX and gridY at once, so later changes to the GridPos that was
    /// passed in are not seen.
    /// </summary>
    public EnemySpawnEvent(Type _type, int _level, GridLevel _parentLevel, GridPos _gridPos, InventoryItem _dropItem = null)
        : base()
    {
        enemyType = _type;
        level = _level;
        gridX = _gridPos.x;
        gridY = _gridPos.y;
        dropItem = _dropItem;
        parentLevel = _parentLevel;
    }

    // A revive trigger: EnemyBase fills in the position and grid when it fires.
    public EnemySpawnEvent(Type _type)
        : this(_type, 1, null, new GridPos()) { }

    public override string ToString()
    {
        // Reads enemyType.Name, so the event needs a non-null type to print; the single-argument
        // constructor's chain still gives level 1.
        return base.ToString() + " Enemy '" + enemyType.Name + "' of level " + level + " spawns";
    }
}

public class EnemyXPDeathEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public EnemyXPDeathEvent(PlayerObject _player, EnemyBase _enemy)
        : base()
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' of level " + enemy.Level + " was XP-valuable";
    }
}

public class RecordPlayerTakeDamageEvent : GameEvent
{
    public PlayerObject player;
    public int damage;

    public RecordPlayerTakeDamageEvent(PlayerObject _player, int _damage)
        : base()
    {
        player = _player;
        damage = _damage;
        // Set to true explicitly, matching GameEvent's default, whereas the melee damage events
        // above switch storing off.
        storeEvent = true;
    }

    public override string ToString()
    {
        return base.ToString() + " (Damage: " + damage + ")";
    }
}
