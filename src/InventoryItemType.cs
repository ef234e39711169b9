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
	Quest		= (1 << 5)
}
