/*
 * A dropped inventory item on the grid, which takes its name and sprite from the item. Conceal
 * shows a glyph indicator for glyph items and a generic indicator otherwise. CreateInfoPanel
 * chooses a trophy panel for monster heads and, in the live-fire tutorial dungeon, makes the
 * panel's main button glow.
 */
using UnityEngine;

public class PickupInteraction : PickupBase
{
	public string itemName;
	public InventoryItem item;

	/// <summary>
	/// item must not be null, because the constructor reads item.Name and SetupGraphic calls
	/// item.CreateSprite.
	/// </summary>
	public PickupInteraction(InventoryItem _item)
	{
		item = _item;
		itemName = item.Name;
		spriteName = item.DroppedSpriteName;
		pickupEventType = typeof(UIAddPickupPanel);
		depthPriority = 30;
	
		Setup();
	}

	public override void Conceal(GridLevel _parentLevel)
	{
		if(item != null)
		{
			// BaseType matches only direct subclasses of GlyphItem, not GlyphItem itself or deeper
			// descendants.
			if(item.GetType().BaseType == typeof(GlyphItem))
			{
				scoutIndicator = new GenericGlyphIndicator(_parentLevel,this.gridX,this.gridY);
			}
			else
			{
				scoutIndicator = new GenericPickupIndicator(_parentLevel,this.gridX,this.gridY);
			}
		}
		else
		{
			scoutIndicator = new GenericPickupIndicator(_parentLevel,this.gridX,this.gridY);
		}
		graphic.Visible = false;
	}
	
	public override string ToString()
	{
		return "Shop : Spoon";
	}

	protected override void SetupGraphic()
	{
		graphic = item.CreateSprite(1f,1f);

	}

	public InfoPanelBase CreateInfoPanel()
	{
		InfoPanelBase newPanel;
		bool glow = false;

		if(InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeonLiveFire))
		{
			glow = true;
		}

		// IsSubclassOf is false for MonsterHeadItem itself, so a plain MonsterHeadItem gets the
		// ordinary pickup panel.
		if(item.GetType().IsSubclassOf(typeof(MonsterHeadItem)))
		{
			newPanel = EnemyTrophyPanel.CreateNew(this);
			if(glow)
			{
				((EnemyTrophyPanel)newPanel).MainButton.SetGlow(true);
			}
		}
		else
		{
			newPanel = PickupInfoPanel.CreateNew(this);
			if(glow)
			{
				((PickupInfoPanel)newPanel).MainButton.SetGlow(true);
			}
		}

		
		return newPanel;
	}
}
