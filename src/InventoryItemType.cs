/// <summary>
/// Bit flags: an item may combine them, e.g. Magical|Stackable = 6.
/// </summary>
public enum InventoryItemType{
	None		= 0,
	Physical	= (1 << 0),
	Magical		= (1 << 1),
	Stackable	= (1 << 2),
	Lockerable	= (1 << 3),
	Trophy		= (1 << 4),
	Quest		= (1 << 5),
	Usable		= (1 << 6),
	Consumable	= (1 << 7),
	Quaffable	= (1 << 8),
	UseItemSoundOnUse = (1 << 9),
	CharBonus	= (1 << 10),
	Weapon		= (1 << 11),
	Armour		= (1 << 12),
	Poison		= (1 << 13),
	Utility		= (1 << 14),
	Readable	= (1 << 15),
	Worn		= (1 << 16),
	key			= (1 << 17),
	Other		= (1 << 18),
	BookOfMemory	= (1 << 19),	// a slot kind; no slot is given it
	// The hero's ordinary slot: holds any item of these kinds.
	combat		= Physical | Magical | CharBonus | Worn | key | Other
}
