/*
 * Defines an item that, while held, registers a handler bound to it and grants physical and magic
 * resistance of 9 each, capped by the player's MaxResistance. Using it turns the stored
 * damageCharges into a new berserk effect. It then resets the charges and conversion value and
 * rebuilds the explanation text.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class AvatarSymbolItem : InventoryItem {

	AvatarSymbolHandler handler;
	/// <summary>
	/// Passed into PlayerBerserkEffect on use and then reset to 0. Nothing in this class increases
	/// it.
	/// </summary>
	public int damageCharges;

	#region Constructors
	public AvatarSymbolItem() : base(
		50,
		100,
		TextManager.getTextManager().GetText("InvItemName_AvatarSymbol"),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Weapon) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_AvatarSymbol");
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_AvatarSymbol"), 0);
		hueShift = 0.5f;
		SetAllSpriteNumbers(9219);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {

		handler = new AvatarSymbolHandler(this);
		EventManager.AddHandler(handler);

		PhysicalResistEffect pResist;
		pResist = new PhysicalResistEffect(_player.Effects, 9, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), pResist);

		MagicResistEffect mResist;
		mResist = new MagicResistEffect(_player.Effects, 9, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(MagicResistEffect), mResist);

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {

		EventManager.RemoveHandler(handler);

		PhysicalResistEffect pResist;
		// Built with the same amount and cap as the instance added on pickup, so the add and
		// remove calls mirror each other.
		pResist = new PhysicalResistEffect(_player.Effects, 9, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), pResist);

		MagicResistEffect mResist;
		mResist = new MagicResistEffect(_player.Effects, 9, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), mResist);

		base.RemovedFromInventory(_player);
	}
	#endregion

	#region Use
	public override void UseItem() {

		// Any berserk effect already present is removed first, so only the instance made below,
		// carrying the current charge count, remains.
		if (owner.Effects.CheckEffect(typeof(PlayerBerserkEffect)))
		{
			owner.Effects.RemoveEffect(typeof(PlayerBerserkEffect));
		}

		owner.Effects.AddEffectInstance(typeof(PlayerBerserkEffect), new PlayerBerserkEffect(owner.Effects, damageCharges));
		// Example: with 6 charges the berserk effect gets 6, and the item then shows 0 until
		// charges build up again.
		damageCharges = 0;
		conversionValue = 1;
		SetExplanation();
		EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(owner.GridPosX, owner.GridPosY), 0.01f));
		EventManager.AddEvent(new AudioBuffEvent(0f));
		base.UseItem();
	}

	public void SetExplanation() {
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_AvatarSymbol"), damageCharges);
		EventManager.AddEvent(new UIRefreshPanelsEvent());
	}
	#endregion
}
