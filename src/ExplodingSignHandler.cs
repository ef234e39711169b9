/*
 * Runs a one-time trap at an exploding dungeon sign. The first ExplodingSignEvent shows a speech
 * bubble at the sign's tile with one confirm button and drops two items on that tile. Pressing the
 * button raises ExplodingSignConfirmEvent, which plays a fireball on the player and deals 9999
 * non-lethal damage. The triggered flag guards only the first step.
 */
using UnityEngine;
using System.Collections.Generic;

// Zap the player if they offend a dungeon sign
public class ExplodingSignHandler : GameEventHandler
{
    /// <summary>
    /// Set on the first sign event so that later ones are ignored; nothing here resets it.
    /// </summary>
    bool triggered = false;

    public ExplodingSignHandler()
        : base((int)GameEventPriority.event_priority_high)
    {
        // These types match the two ProcessGameEvent overloads below.
        typeList.Add(typeof(ExplodingSignEvent));
        typeList.Add(typeof(ExplodingSignConfirmEvent));
    }

    public virtual void ProcessGameEvent(ExplodingSignEvent _event)
    {
        if( !triggered )
        {
            triggered = true;
            
            // offer a button
            List<ButtonBase> buttonList = new List<ButtonBase>();
            string text = string.Empty;
            
            text = TextManager.getTextManager().GetText("DungeonSign_Exploding");

            SpriteBase actorToShowPortraitOf = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( (int)SpriteLoader.OverlaySprites.questionMark, 1f, 1f );

            // World position of the tile centre: grid coordinates plus 0.5, shifted by the grid's
            // transform. For example, gridX 3 on a grid at x 10 gives 13.5.
            Vector2 offsetPosition = new Vector2( _event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y );

            TextButton confirmButton = TextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("DungeonSign_Exploding_Confirm") );
            // The button raises the confirm event on mouse release, so the damage waits for the
            // player's click.
            confirmButton.AddEvent(MouseEventType.mouseRelease, typeof(ExplodingSignConfirmEvent));
            buttonList.Add( confirmButton );

            SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( text, buttonList, actorToShowPortraitOf, ImageAlign.left, offsetPosition );
            EventManager.AddEvent( new UIRegisterPopupPanelEvent( panel ) );

            // Both items are queued as soon as the bubble opens, whether or not the button is ever
            // pressed.
            EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new DamageToManaPotionItem()));
            EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new CompressionSealItem()));
        }
    }

    /// <summary>
    /// Not guarded by triggered, so each confirm event that arrives repeats the fireball and the
    /// damage.
    /// </summary>
    public virtual void ProcessGameEvent(ExplodingSignConfirmEvent _event)
    {
        EventManager.AddEvent(new AnimFireballEvent(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), 0.1f));
        EventManager.AddEvent(new AudioFireballHitEvent(0.0f));
        GameManager.player.TakeNonLethalDamage(9999);
    }
}
