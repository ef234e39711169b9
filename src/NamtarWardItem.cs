/*
 * A lockable, readable ward that stores one death protection. Holding it registers a
 * NamtarWardHandler and, when no DeathProtectionEffect is active, a PlayerDeathProtectionHandler.
 * Using it while charged adds another such handler, plays the protect animation and sound, and
 * marks the ward spent.
 */
using UnityEngine;

public class NamtarWardItem : InventoryItem
{
	private NamtarWardHandler handler;

	/// <summary>
	/// Set true in the constructor and cleared in UseItem when the stored protection is triggered.
	/// </summary>
	public bool charged;

	public NamtarWardItem() : base(50, 100, TextManager.getTextManager().GetText("InvItemName_NamtarWard"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Readable)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_NamtarWard");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_NamtarWard_Charged");
		this.hueShift = 0.5f;
		this.SetAllSpriteNumbers(9226);
		this.charged = true;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		this.handler = new NamtarWardHandler(this);
		EventManager.AddHandler(this.handler);
		// The protection handler is added on pickup only if the player is not already protected.
		if (!GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
		{
			EventManager.AddHandler(new PlayerDeathProtectionHandler());
		}
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// Only the ward's own handler is removed here; any PlayerDeathProtectionHandler it added
		// is left registered.
		EventManager.RemoveHandler(this.handler);
		base.RemovedFromInventory(_player);
	}

	public void SetExplanation(string _explanation)
	{
		this.explanation = _explanation;
	}

	public override void UseItem()
	{
		base.UseItem();
		// Requires both a charge and no active DeathProtectionEffect, so using the ward while
		// protected keeps the charge.
		if (this.charged && !GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
		{
			this.charged = false;
			EventManager.AddHandler(new PlayerDeathProtectionHandler());
			EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
			EventManager.AddEvent(new AudioDeathProtectEvent(0f));
			// The explanation switches to its uncharged text once the charge is spent.
			this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_NamtarWard_Uncharged");
		}
	}
}
