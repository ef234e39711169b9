/*
 * Declares plain message classes for dialogue and quest encounters. Each derives from GameEvent
 * and carries at most one reference: the EnemyBase that acts, the QuestTrigger that fired, or an
 * InventoryItem. Each constructor stores its argument in a public field, and most also set the
 * inherited storeEvent flag to false. The numbered reply classes and the two Confirm classes skip
 * that assignment, so they keep whatever storeEvent value GameEvent gives by default. Nothing here
 * checks a reference for null; consumers read the public field directly.
 */
using UnityEngine;

public class SolitudeSubDungeonEvent : GameEvent
{
    public EnemyBase actor;

    public SolitudeSubDungeonEvent(EnemyBase _actor)
    {
        actor = _actor;
        // storeEvent is inherited from GameEvent; setting it here is the only thing that separates
        // these classes from the reply and confirm classes further down.
        storeEvent = false;
    }
}

/// <summary>
/// Has no fields, so a handler can tell it apart only by its type.
/// </summary>
public class SpiderTempleAcceptEvent : GameEvent
{
    public SpiderTempleAcceptEvent()
    {
        storeEvent = false;
    }
}

public class SpiderTempleDeathEvent : GameEvent
{
    public SpiderTempleDeathEvent()
    {
        storeEvent = false;
    }
}

public class SpiderTempleEvent : GameEvent
{
    /// <summary>
    /// The QuestTrigger passed in is stored as given, null included.
    /// </summary>
    public QuestTrigger item;

    public SpiderTempleEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}

public class SplosionAfterEvent : GameEvent
{
    public EnemyBase actor;

    public SplosionAfterEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

public class SplosionEvent : GameEvent
{
    public EnemyBase actor;

    public SplosionEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

public class SplosionSubEvent : GameEvent
{
    public EnemyBase actor;

    public SplosionSubEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

public class VenusEvent : GameEvent
{
    public EnemyBase actor;

    public VenusEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

/// <summary>
/// Unlike VenusEvent, the three Venus reply classes never assign storeEvent, so it stays at the
/// GameEvent default.
/// </summary>
public class VenusEvent_Reply01 : GameEvent
{
    public EnemyBase actor;

    public VenusEvent_Reply01(EnemyBase _actor)
    {
        actor = _actor;
    }
}

public class VenusEvent_Reply02 : GameEvent
{
    public EnemyBase actor;

    public VenusEvent_Reply02(EnemyBase _actor)
    {
        actor = _actor;
    }
}

public class VenusEvent_Reply03 : GameEvent
{
    public EnemyBase actor;

    public VenusEvent_Reply03(EnemyBase _actor)
    {
        actor = _actor;
    }
}

public class VenusFillerEvent : GameEvent
{
    public QuestTrigger item;

    public VenusFillerEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}

public class WizardExeConvertEvent : GameEvent
{
    /// <summary>
    /// The only class in this file whose payload is an InventoryItem rather than an EnemyBase or a
    /// QuestTrigger.
    /// </summary>
    public InventoryItem item;

    public WizardExeConvertEvent(InventoryItem _item)
    {
        item = _item;
        storeEvent = false;
    }
}

public class WizardExeEvent : GameEvent
{
    public EnemyBase actor;

    public WizardExeEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

public class WizardExeScanEvent : GameEvent
{
    public EnemyBase actor;

    public WizardExeScanEvent (EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

/// <summary>
/// The empty constructor leaves the class with no payload and with storeEvent at the GameEvent
/// default, like the reply classes.
/// </summary>
public class ExplodingSignConfirmEvent : GameEvent
{
    public ExplodingSignConfirmEvent()
    {
    }
}

public class ExplodingSignEvent : GameEvent
{
    public QuestTrigger item;

    public ExplodingSignEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}

public class GoatGodEvent : GameEvent
{
    public QuestTrigger item;

    public GoatGodEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}

public class KnowledgeGroveEvent : GameEvent
{
    public EnemyBase actor;

    public KnowledgeGroveEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

/// <summary>
/// Same shape as the Venus replies: an actor reference and no storeEvent assignment.
/// </summary>
public class KnowledgeGroveEvent_Reply01 : GameEvent
{
    public EnemyBase actor;

    public KnowledgeGroveEvent_Reply01(EnemyBase _actor)
    {
        actor = _actor;
    }
}

public class KnowledgeGroveEvent_Reply02 : GameEvent
{
    public EnemyBase actor;

    public KnowledgeGroveEvent_Reply02(EnemyBase _actor)
    {
        actor = _actor;
    }
}

public class KnowledgeGroveEvent_Reply03 : GameEvent
{
    public EnemyBase actor;

    public KnowledgeGroveEvent_Reply03(EnemyBase _actor)
    {
        actor = _actor;
    }
}

/// <summary>
/// Holds an actor like SorcererSubDungeonEvent, but unlike it and the Refuse variant it leaves
/// storeEvent unchanged.
/// </summary>
public class SorcererSubDungeonConfirmEvent : GameEvent
{
    public EnemyBase actor;

    public SorcererSubDungeonConfirmEvent(EnemyBase _actor)
    {
        actor = _actor;
    }
}

public class SorcererSubDungeonEvent : GameEvent
{
    public EnemyBase actor;

    public SorcererSubDungeonEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

public class SorcererSubDungeonRefuseEvent : GameEvent
{
    public EnemyBase actor;

    public SorcererSubDungeonRefuseEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}

public class YingYangLockInEvent : GameEvent
{
    public QuestTrigger item;

    public YingYangLockInEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}
