/*
 * On every enemy death, damageCharges rises by 10 up to 100, and ConversionValue is set to half of
 * it, kept between 1 and 50.
 */
using UnityEngine;

public class AvatarSymbolHandler : GameEventHandler
{
    private AvatarSymbolItem item;
    
    public AvatarSymbolHandler( AvatarSymbolItem _item ) : base( 5 )
    {
        this.typeList.Add( typeof(EnemyDeathEvent) );

        this.item = _item;
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        item.damageCharges += 10;
        if(item.damageCharges > 100)
        {
            item.damageCharges = 100;
        }
        item.SetExplanation();
        // Halving the charges, e.g. 40 charges give 20, and the 100 cap gives 50.
        item.ConversionValue = item.damageCharges/2;
        if(item.ConversionValue > 50)
        {
            item.ConversionValue = 50;
        }
        if(item.ConversionValue < 1)
        {
            item.ConversionValue = 1;
        }
        
    }
}
