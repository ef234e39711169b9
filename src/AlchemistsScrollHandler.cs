/*
 * A level-up charges the scroll; the next potion quaffed while it is charged and the player holds
 * at least 3 gold spends 3 gold, adds 8 maximum health and uncharges it, updating the item's
 * explanation each time.
 */
using UnityEngine;

public class AlchemistsScrollHandler : GameEventHandler
{
    private AlchemistsScrollItem item;
    
    public AlchemistsScrollHandler( AlchemistsScrollItem _item ) : base( 5 )
    {
        typeList.Add( typeof(LevelUpEvent) );
        typeList.Add( typeof(QuaffAnyPotionEvent) );
        
        item = _item;
    }
    
    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        if(!item.charged)
        {
            item.charged = true;
            item.SetExplanation( TextManager.getTextManager().GetText( "InvItemExplanation_AlchemistsScroll_Charged" ) );
        }
    }
    
    public virtual void ProcessGameEvent(QuaffAnyPotionEvent _event)
    {
        if(item.charged && GameManager.player.Gold >= 3)
        {
            // Gold is lowered before SpendGoldEvent is posted, so a display reading player.Gold
            // shows the new total, e.g. 5 becomes 2; with under 3 gold the scroll stays charged.
            GameManager.player.Gold -= 3;
            EventManager.AddEvent( new SpendGoldEvent( GameManager.player, 0 ) );
            GameManager.player.HealthMax += 8;
            item.charged = false;
            item.SetExplanation( TextManager.getTextManager().GetText( "InvItemExplanation_AlchemistsScroll_Uncharged" ) );
        }
    }
}
