/// <summary>
/// A lockable, usable item that strengthens fireballs while held. Adding it raises the
/// GlyphCastHandler's per-level fireball damage by 4 and applies HeavyFireballEffect. Removing it
/// reverses both changes.
/// </summary>
public class MageFistItem : InventoryItem
{
	public MageFistItem() : base(35, 50, TextManager.getTextManager().GetText("InvItemName_MageFist"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_MageFist");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_MageFist");
		this.hueShift = 0.76f;
		this.SetAllSpriteNumbers(9231);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		GlyphCastHandler glyphCastHandler = EventManager.GetHandlerByType(typeof(GlyphCastHandler)) as GlyphCastHandler;
		// The +4 here and the -4 on removal must stay paired. For example, a base of 2 per level
		// becomes 6 while the item is held and returns to 2 afterwards.
		if (glyphCastHandler != null)
		{
			glyphCastHandler.fireballDamagePerLevel += 4;
		}
		// The effect is added after the damage change, and removal undoes it in the same order.
		_player.Effects.AddEffect(typeof(HeavyFireballEffect));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		GlyphCastHandler glyphCastHandler = EventManager.GetHandlerByType(typeof(GlyphCastHandler)) as GlyphCastHandler;
		if (glyphCastHandler != null)
		{
			glyphCastHandler.fireballDamagePerLevel -= 4;
		}
		_player.Effects.RemoveEffect(typeof(HeavyFireballEffect));
		base.RemovedFromInventory(_player);
	}
}
