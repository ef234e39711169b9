/*
 * Base for the glyphs: a magical, usable item holding a mana cost and the type of event to build
 * when cast. Use builds that event by reflection and queues it behind a SpendManaEvent or
 * CheckManaEvent, and hovering queues the same pair as simulated events.
 */
using System;
using UnityEngine;
using System.Reflection;

public class GlyphItem : InventoryItem
{
    protected int manaCost;
    protected Type useEventType;
    protected bool spendManaImmediately;
    protected string longDescription;

    public GlyphItem(int _value, int _conversionValue, int _manaCost, Type _useEventType, string _name, string _spriteName)
        : base(_value, _conversionValue, _name, _spriteName, InventoryItemType.Magical)
    {
        manaCost = _manaCost;
        useEventType = _useEventType;
        spendManaImmediately = true;
        usable = true;

        // Only the default of 100 is adjusted, and each matching preparation overwrites the value,
        // so the last match wins: with GlyphMagnet_Extra and then GlyphMagnet_Defend it ends at
        // 150.
        if (conversionValue == 100)
        {
            foreach (BuildingSlot slot in  InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (slot.GetType() == typeof(GlyphMagnet_Extra))
                {
                    this.conversionValue = 80;
                }
                if (slot.GetType() == typeof(GlyphMagnet_Defend))
                {
                    this.conversionValue = 150;
                }
            }
        }
    }

    public int ManaCost
    {
        get { return manaCost; }
        set { manaCost = value; }
    }

    public override string Explanation
    {
        get
        {
            return explanation;
        }
    }

    public string LongDescription
    {
        get
        {
            return longDescription;
        }
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
        if (showCodex)
        {
            EventManager.AddEvent(new CodexAddGlyphEntryEvent(this.GetType().ToString()));
        }
    }

    public override void UseItem()
    {
        // The local variable shadows the field: this.manaCost is the base cost, and it is passed
        // through owner.CalcManaCost.
        int manaCost = owner.CalcManaCost(this.manaCost);
        ConstructorInfo[] ctorInfos = useEventType.GetConstructors();
        // This takes the first constructor returned for useEventType and calls it with (owner,
        // this), so every event type used here needs that constructor first, with that signature.
        GameEvent glyphCastEvent = (GameEvent)ctorInfos[0].Invoke(new object[] { owner, this });
        if (spendManaImmediately)
        {
            EventManager.AddEvent(new SpendManaEvent(owner, manaCost, glyphCastEvent));
        }
        else
        {
            EventManager.AddEvent(new CheckManaEvent(owner, manaCost, glyphCastEvent));
        }

        base.UseItem();
    }

    public override void MouseOverItem()
    {
        // The base hover runs first, then the same chain as UseItem is built and sent through
        // AddSimulatedEvent instead of AddEvent.
        base.MouseOverItem();
        int manaCost = owner.CalcManaCost(this.manaCost);
        ConstructorInfo[] ctorInfos = useEventType.GetConstructors();
        GameEvent glyphCastEvent = (GameEvent)ctorInfos[0].Invoke(new object[] { owner, this });
        if (spendManaImmediately)
        {
            EventManager.AddSimulatedEvent(new SpendManaEvent(owner, manaCost, glyphCastEvent));
        }
        else
        {
            EventManager.AddSimulatedEvent(new CheckManaEvent(owner, manaCost, glyphCastEvent));
        }
    }
}
