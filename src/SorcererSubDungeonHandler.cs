/*
 * Runs the sorcerer's potion trade. SorcererSubDungeonEvent shows the actor's offer with a No
 * button and, only when the player carries a ManaPotionItem, a Yes button; each button carries the
 * actor into its reply. Accepting takes one mana potion charge, or the whole potion, and queues
 * two HealthPotionItem additions; refusing only shows a reply. Only acceptance sets triggered, so
 * after a refusal the offer can be shown again.
 */
using UnityEngine;
using System.Collections.Generic;

// sorcerer quest
public class SorcererSubDungeonHandler : GameEventHandler
{
    /// <summary>
    /// Set only by acceptance; it blocks later offers.
    /// </summary>
    bool triggered = false;

    public SorcererSubDungeonHandler()
        : base((int)GameEventPriority.event_priority_high)
    {
        typeList.Add(typeof(SorcererSubDungeonEvent));
        typeList.Add(typeof(SorcererSubDungeonConfirmEvent));
        typeList.Add(typeof(SorcererSubDungeonRefuseEvent));
    }

    public virtual void ProcessGameEvent(SorcererSubDungeonEvent _event)
    {
        if( !triggered )
        {
            // offer a refusal and, with a mana potion, an acceptance
            List<ButtonBase> buttonList = new List<ButtonBase>();
            string text = string.Empty;
            
            text = TextManager.getTextManager().GetText("DungeonSign_SorcererPotion");

            SpriteBase actorToShowPortraitOf = _event.actor.GetPortrait( 2f, 2f );

            Vector2 offsetPosition = SpeechBubblePanel.ConvertGridPos( GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY );

            // The No button is always offered, so the player can always close the offer.
            PaperTextButton confirmButton01 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");
            confirmButton01.AddEvent(MouseEventType.mouseRelease, typeof(SorcererSubDungeonRefuseEvent), _event.actor);
            buttonList.Add( confirmButton01 );

            // The Yes button exists only when a mana potion is held, and the confirm handler
            // relies on this when it looks the potion up.
            if( GameManager.player.Inventory.HasItemType( typeof(ManaPotionItem) ) )
            {
                PaperTextButton confirmButton02 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
                confirmButton02.AddEvent(MouseEventType.mouseRelease, typeof(SorcererSubDungeonConfirmEvent), _event.actor);
                buttonList.Add( confirmButton02 );
            }

            SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( text, buttonList, actorToShowPortraitOf, ImageAlign.left, offsetPosition );
            EventManager.AddEvent( new UIRegisterPopupPanelEvent( panel ) );
        }
    }

    public virtual void ProcessGameEvent(SorcererSubDungeonConfirmEvent _event)
    {
        triggered = true;
        
        InventoryItem potion = GameManager.player.Inventory.GetItemByType( typeof(ManaPotionItem) );
        // A potion with several charges loses one and stays; with 1 charge or fewer, removal is
        // queued. For example, 3 charges become 2, and 1 charge removes the item.
        if( potion.Charges > 1 )
        {
            // reduce
            potion.Charges--;
        }
        else
        {
            EventManager.AddEvent( new InventoryRemoveItemEvent( GameManager.player, GameManager.player.Inventory.GetItemByType( typeof(ManaPotionItem) ) ) );
        }
        
        // Two separate items are queued, so the player receives two health potions.
        EventManager.AddEvent( new InventoryAddItemEvent( GameManager.player, new HealthPotionItem() ) );
        EventManager.AddEvent( new InventoryAddItemEvent( GameManager.player, new HealthPotionItem() ) );
        
        List<ButtonBase> buttonList = new List<ButtonBase>();
        string text = string.Empty;
        
        text = TextManager.getTextManager().GetText("DungeonSign_SorcererPotion_Accept");

        SpriteBase actorToShowPortraitOf = _event.actor.GetPortrait( 2f, 2f );

        Vector2 offsetPosition = SpeechBubblePanel.ConvertGridPos( GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY );

        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( text, actorToShowPortraitOf, ImageAlign.left, offsetPosition );
        EventManager.AddEvent( new UIRegisterPopupPanelEvent( panel ) );
    }

    /// <summary>
    /// Leaves triggered unset, so the sign can offer the trade again.
    /// </summary>
    public virtual void ProcessGameEvent(SorcererSubDungeonRefuseEvent _event)
    {
        List<ButtonBase> buttonList = new List<ButtonBase>();
        string text = string.Empty;
        
        text = TextManager.getTextManager().GetText("DungeonSign_SorcererPotion_Refuse");

        SpriteBase actorToShowPortraitOf = _event.actor.GetPortrait( 2f, 2f );

        Vector2 offsetPosition = SpeechBubblePanel.ConvertGridPos( GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY );

        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( text, actorToShowPortraitOf, ImageAlign.left, offsetPosition );
        EventManager.AddEvent( new UIRegisterPopupPanelEvent( panel ) );
    }
}
