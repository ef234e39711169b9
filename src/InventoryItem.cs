/*
 * Base class for inventory items. The constructor sets value, conversion value, name, sprite name
 * and type flags and gives defaults to the rest. Subclasses override AddedToInventory,
 * RemovedFromInventory and UseItem for their effects and call the base versions, which keep owner
 * tracking, pickup audio, codex entries and locker bookkeeping. The owner is set on adding and
 * cleared on removal, and removal also records the item's type for the locker when the item came
 * from one.
 */
using UnityEngine;

public class InventoryItem
{

    protected int val; //how much money this item is worth
    protected int conversionValue; //how much conversion points it is worth
    protected int valuePerCharge; //alternative, if value is dependant on charges

    /// <summary>
    /// Sprite shown for the item; it may be null, which Position handles.
    /// </summary>
    protected SpriteBase graphic;

    protected string spriteName;
    protected string droppedSpriteName;
    protected int spriteNumber;
    protected int droppedSpriteNumber;
    protected int mouseOverSpriteNumber;
    protected float hueShift;
    protected string name;
    protected string description;
    protected string explanation;
    protected int slotsNeeded;
    protected int charges;
    protected bool convertPerCharge;
    protected bool cursed;
    protected bool fromLocker;
    protected bool usable;

    protected bool showCodex;

    protected InventoryItemType itemType;

    /// <summary>
    /// Set by AddedToInventory and cleared by RemovedFromInventory; subclasses read it when they
    /// queue their own removal.
    /// </summary>
    protected PlayerObject owner;

    protected EffectManager addedEffects;
    protected EffectManager removedEffects;

    public InventoryItem(int _value, int _conversionValue, string _name, string _spriteName, InventoryItemType _itemType)
    {
        val = _value;
        valuePerCharge = 0;
        conversionValue = _conversionValue;
        name = _name;
        description = string.Empty;
        explanation = string.Empty;
        hueShift = 0f;
        spriteName = _spriteName;
        droppedSpriteName = _spriteName;
        itemType = _itemType;
        slotsNeeded = 1;
        // Charges start at -1 unless a subclass changes them.
        charges = -1;
        convertPerCharge = false;
        cursed = false;
        fromLocker = false;
        usable = false;
        showCodex = true;

        // Each item gets its own two effect managers, both tagged Affects.Item.
        addedEffects = new EffectManager(Affects.Item);
        removedEffects = new EffectManager(Affects.Item);
    }

    #region getters/setters
    public int Value { get { return val; } set { val = value; } }
    public int ValuePerCharge { get { return valuePerCharge; } set { valuePerCharge = value; } }
    public int ConversionValue { get { return conversionValue; } set { conversionValue = value; } }
    public int Charges { get { return charges; } set { charges = value; } }
    public bool ConvertPerCharge { get { return convertPerCharge; } set { convertPerCharge = value; } }
    public bool FromLocker { get { return fromLocker; } set { fromLocker = value; } }
    public bool Usable { get { return usable; } set { usable = value; } }
    public PlayerObject Owner { get { return owner; } }
    public string Description { get { return description; } set { description = value; } }
    public string DroppedSpriteName { get { return droppedSpriteName; } }
    public string SpriteName { get { return spriteName; } }
    public int SpriteNumber { get { return spriteNumber; } }
    public float HueShift { get { return hueShift; } }

    public bool ShowCodex { get { return showCodex; } }

    /// <summary>
    /// Without a graphic, reads return the zero vector and writes are dropped.
    /// </summary>
    public Vector3 Position
    {
        get
        {
            if (graphic != null)
                return graphic.transform.position;
            else
                return new Vector3();
        }
        set
        {
            if (graphic != null)
                graphic.transform.position = value;
        }
    }

    public string Name { get { return name; } set { name = value; } }

    public virtual string Explanation
    {
        get { return explanation; }
    }

    public InventoryItemType ItemType { get { return itemType; } set { itemType = value; } }

    public EffectManager AddedEffects { get { return addedEffects; } set { addedEffects = value; } }
    public EffectManager RemovedEffects { get { return removedEffects; } set { removedEffects = value; } }

    #endregion

    #region methods
    /// <summary>
    /// Keeps the held, dropped and mouse-over sprite numbers the same.
    /// </summary>
    public void SetAllSpriteNumbers(int _number)
    {
        spriteNumber = _number;

        droppedSpriteNumber = _number;
        mouseOverSpriteNumber = _number;

    }

    public virtual void AddedToInventory(PlayerObject _player) 
    {
        owner = _player;

        // The first flag is true only for Physical items without CharBonus, and the second when
        // Poison is set. Physical alone gives (true,false), Physical|CharBonus gives
        // (false,false), and CharBonus|Poison gives (false,true).
        AudioPickupItemEvent evt = new AudioPickupItemEvent(0f, ((itemType & InventoryItemType.Physical) > 0 && !((itemType & InventoryItemType.CharBonus) > 0)), ((itemType & InventoryItemType.Poison) > 0));
        EventManager.AddEvent(evt);

        // Subclasses of GlyphItem and items with showCodex false get no codex entry; the entry key
        // is the runtime type's full name.
        if (!this.GetType().IsSubclassOf(typeof(GlyphItem)) && showCodex)
        {
            EventManager.AddEvent(new CodexAddItemEntryEvent(this.GetType().ToString()));
        }
    }
    public virtual void RemovedFromInventory(PlayerObject _player) 
    {
        owner = null;
        // Runs after owner is cleared, and only items flagged fromLocker write their type to
        // LockerKill.
        SetLockerKill();
    }
    public virtual void UseItem() { }
    public virtual void MouseOverItem() 
    {
        // The default mouse-over queues a MouseOverGridEvent with a default GridPos.
        EventManager.AddEvent(new MouseOverGridEvent(new GridPos()));
    }
    public virtual void DestroyItem() { }
    public virtual void SetLockerKill()
    {
        if (fromLocker)
            InfoCarrier.GetInfoCarrier().LockerKill = this.GetType();
    }

    public virtual SpriteBase CreateSprite(float _spriteInGameWidth, float _spriteInGameHeight)
    {
        // A positive sprite number picks the numbered sprite. Zero or a negative number falls back
        // to the named texture with a 20 by 20 region from the origin, and both are tinted by
        // hueShift.
        if (spriteNumber > 0)
            return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, _spriteInGameWidth, _spriteInGameHeight, hueShift);
        else
            return SpriteLoader.GetSpriteLoader().CreateSprite(spriteName, new Vector4(0, 0, 20, 20), _spriteInGameWidth, _spriteInGameHeight, hueShift);
    }
    #endregion
}
