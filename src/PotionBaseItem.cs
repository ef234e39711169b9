/*
 * Parent of the potions: each shown potion's UseItem ends here, queuing QuaffAnyPotionEvent for
 * this item before the base item logic.
 */
using UnityEngine;

public class PotionBaseItem : InventoryItem {

	public PotionBaseItem( int _value, int _conversionValue, string _name, string _spriteName, InventoryItemType _itemType ) : base( _value, _conversionValue, _name, _spriteName, _itemType ) {}




	public override void UseItem() {
		EventManager.AddEvent( new QuaffAnyPotionEvent( this ) );
		base.UseItem();
	}
}
