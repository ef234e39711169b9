/*
 * A lockable cauldron whose explanation shows a number derived from the player's debuffs. A
 * NagaCauldronHandler is registered while the cauldron is held. CalcTotal sums the weakening,
 * corrosion and poison present, and UpdateExplanation writes that total into the localized text.
 */
using UnityEngine;

public class NagaCauldronItem : InventoryItem
{
	public NagaCauldronItem() : base(12, 35, TextManager.getTextManager().GetText("InvItemName_NagaCauldron"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_NagaCauldron");
		// The explanation starts at 0 until UpdateExplanation fills in the real total.
		this.explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_NagaCauldron"), 0);
		this.SetAllSpriteNumbers(25602);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		EventManager.AddHandler(new NagaCauldronHandler(this));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// The handler is found by type for removal, since no reference to it is kept.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(NagaCauldronHandler)));
		base.RemovedFromInventory(_player);
	}

	/// <summary>
	/// Adds the floored weaken amount, the corroded count and 1 for poison, then doubles the sum.
	/// For example, weaken 2.7, 3 corrosions and poison give (2+3+1)*2 = 12.
	/// </summary>
	public int CalcTotal()
	{
		int num = 0;
		if (GameManager.player.Effects.CheckEffect(typeof(WeakenedEffect)))
		{
			AppliedEffect effectInstance = GameManager.player.Effects.GetEffectInstance(typeof(WeakenedEffect));
			num += Mathf.FloorToInt((effectInstance as WeakenedEffect).weakenAmount);
		}
		if (GameManager.player.Effects.CheckEffect(typeof(CorrodedEffect)))
		{
			AppliedEffect effectInstance2 = GameManager.player.Effects.GetEffectInstance(typeof(CorrodedEffect));
			num += (effectInstance2 as CorrodedEffect).EffectCount;
		}
		if (GameManager.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
		{
			num++;
		}
		return num * 2;
	}

	public void UpdateExplanation()
	{
		// Recomputes the total each call, so the text reflects the player's debuffs at call time.
		int cntr = CalcTotal();
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_NagaCauldron"), cntr);
	}
}
