/// <summary>
/// Base for preparation slots; it holds display text, cost, an item and state flags. It offers
/// virtual hooks for subdungeon generation, pickup generation, post-placement and inventory
/// generation, all empty by default, which subclasses override to change the dungeon, shop or
/// player. ClearSlot and Activate serve the kingdom preparation UI. The other defaults are sprite
/// -1, hue 0, an empty sprite path and a CheckToggle of true.
/// </summary>
public class BuildingSlot
{
	protected string listText;

	protected string toolTip;

	protected int cost;

	protected InventoryItem item;

	protected bool active;

	protected bool freeable;

	public bool faded;

	protected bool removable;

	protected string parentBuilding;

	protected bool toggle;

	public BuildingSlot()
	{
		// A new slot shows the empty-slot tooltip, is removable and is not freeable; listText
		// stays null unless a subclass sets it.
		this.toolTip = TextManager.getTextManager().GetText("Kingdom_prep_empty");
		this.freeable = false;
		this.faded = false;
		this.removable = true;
	}

	public bool Toggle
	{
		get
		{
			return this.toggle;
		}
		set
		{
			this.toggle = value;
		}
	}

	public bool Active
	{
		get
		{
			return this.active;
		}
		set
		{
			this.active = value;
		}
	}

	public bool Freeable
	{
		get
		{
			return this.freeable;
		}
		set
		{
			this.freeable = value;
		}
	}

	public bool Removable
	{
		get
		{
			return this.removable;
		}
		set
		{
			this.removable = value;
		}
	}

	public string ParentBuilding
	{
		get
		{
			return this.parentBuilding;
		}
		set
		{
			this.parentBuilding = value;
		}
	}

	public InventoryItem Item
	{
		get
		{
			return this.item;
		}
		set
		{
			this.item = value;
		}
	}

	public virtual string ListText
	{
		get
		{
			return this.listText;
		}
	}

	public virtual string ToolTip
	{
		get
		{
			return this.toolTip;
		}
	}

	public virtual int Cost
	{
		get
		{
			return this.cost;
		}
		set
		{
			this.cost = value;
		}
	}

	public virtual string GetSpritePath()
	{
		return string.Empty;
	}

	public virtual int GetSpriteNumber()
	{
		return -1;
	}

	public virtual float GetHueShift()
	{
		return 0f;
	}

	public virtual void SubdungeonGeneration(DungeonBuilderBase _builder)
	{
	}

	public virtual void PickupGeneration(DungeonBuilderBase _builder)
	{
	}

	public virtual void PostPlacementEffect(DungeonBuilderBase _builder)
	{
	}

	public virtual void InventoryGeneration()
	{
	}

	/// <summary>
	/// Only posts events and does not deduct gold itself. If kingdom Gold is at least clearCost (40
	/// gold at cost 40 passes), it shows the buy-new message and posts a SlotClearEvent; otherwise
	/// it shows the failure message.
	/// </summary>
	public virtual void ClearSlot(BuildingBase buildingBase, int clearCost)
	{
		if (KingdomManager.kingdom.Gold >= clearCost)
		{
			EventManager.AddEvent(new UIShowMessageEvent(string.Format(TextManager.getTextManager().GetText("Kingdom_prep_buyNew"), clearCost)));
			// base.GetType() returns this object's runtime type, so the event names the concrete
			// slot subclass.
			EventManager.AddEvent(new SlotClearEvent(buildingBase.GetType(), base.GetType(), clearCost));
		}
		else
		{
			EventManager.AddEvent(new UIShowMessageEvent(string.Format(TextManager.getTextManager().GetText("Kingdom_prep_removeFail"), clearCost)));
		}
	}

	/// <summary>
	/// Opens a purchase panel over the building's slot types; EmptySlot overrides this.
	/// </summary>
	public virtual void Activate(BuildingBase buildingBase, InfoPanelBase panel)
	{
		PurchaseSlotPanel.CreateNew(buildingBase, buildingBase.SlotTypes, 1, true);
	}

	/// <summary>
	/// Defaults to true; the god-specific church slots override it to require their god in the
	/// kingdom's Gods.
	/// </summary>
	public virtual bool CheckToggle()
	{
		return true;
	}
}
