/*
 * Makes glyphs stackable for the wizard. Glyphs directly derived from GlyphItem become stackable
 * when spawned or added to the inventory, and unrevealed spawned glyphs get an indicator. Casting
 * a fireball glyph also queues a burn on its target.
 */
using UnityEngine;
using Archetypes;

public class ClassWizardHandler : GameEventHandler
{
	protected bool glyphAdded; // to figure out if null wizard or not

	public ClassWizardHandler() : base(15)
	{
		typeList.Add(typeof(InventoryAddItemEvent));
		typeList.Add(typeof(ItemSpawnEvent));
		typeList.Add(typeof(FireballGlyphCastEvent));
		typeList.Add (typeof(NullWizardEvent));
		glyphAdded = false;
	}

	#region Game Events

	public virtual void ProcessGameEvent(NullWizardEvent _event)
	{
		glyphAdded = true;
	}

    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
		// BaseType matches only direct subclasses of GlyphItem. Glyphs that are already stackable
		// are skipped, so the re-add is queued only when the flag is first set.
		if (_event.item.GetType().BaseType == typeof(GlyphItem) && ((_event.item.ItemType & InventoryItemType.Stackable) == 0))
        {
			_event.item.ItemType |= InventoryItemType.Stackable;
			EventManager.AddEvent(new InventoryReAddItemEvent(_event.player, _event.item));
		}
    }

    public virtual void ProcessGameEvent(ItemSpawnEvent _event)
    {
        if (_event.item.GetType().BaseType == typeof(GlyphItem))
        {
			_event.item.ItemType |= InventoryItemType.Stackable;

            // The indicator is placed only on cells the player cannot yet see.
            if (!_event.parentLevel.IsRevealed(_event.gridX, _event.gridY))
            {
                GenericGlyphIndicator indicator = new GenericGlyphIndicator(_event.parentLevel, _event.gridX, _event.gridY);
            }
        }
    }

    public virtual void ProcessGameEvent(FireballGlyphCastEvent _event)
    {
        // Queued in addition to the cast's own effects, against the same target.
        EventManager.AddEvent(new BurnEnemyEvent(_event.player, _event.target));
    }

	#endregion

}
