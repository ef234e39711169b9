/*
 * Shows a thought bubble beside the player for a condition between player and enemy. The
 * constructor creates the bubble hidden as a child of GameManager.player, so the player must exist
 * when the handler is built. Each condition event shows the bubble, loads a sprite by number at
 * 0.65 scale and orients it from the player's grid cell toward the enemy's. Mouse-over of the grid
 * only hides it; ThoughtBubbleRemoveEvent hides it and unregisters the handler.
 */
using UnityEngine;

public class ThoughtBubbleHandler : GameEventHandler
{
    /// <summary>
    /// Created once per handler and reused for every condition; only its sprite, orientation and
    /// visibility change.
    /// </summary>
    private ThoughtBubble bubble;

    public ThoughtBubbleHandler() : base( 1 )
    {
        bubble = ThoughtBubble.CreateNew();
        GameManager.player.AddChild( bubble );
        // Offset half a unit along x and y from the player in its local space, with z at -3.
        bubble.transform.localPosition = new Vector3( 0.5f, 0.5f, -3f );
        // Stays hidden until the first condition event arrives.
        bubble.Visible = false;

        this.typeList.Add( typeof(ThoughtBubbleSafeEvent ) );
        this.typeList.Add( typeof(ThoughtBubbleVictoryEvent ) );
        this.typeList.Add( typeof(ThoughtBubbleDodgeEvent ) );
        this.typeList.Add( typeof(ThoughtBubbleDeathEvent ) );
        this.typeList.Add( typeof(ThoughtBubblePoisonEvent ) );
        this.typeList.Add( typeof(ThoughtBubbleManaBurnEvent ) );
        this.typeList.Add( typeof(ThoughtBubblePetrifyEvent ) );
        this.typeList.Add( typeof(ThoughtBubbleWeakenEvent ) );
        this.typeList.Add( typeof(ThoughtBubbleLowerResistEvent ) );
        this.typeList.Add( typeof ( ThoughtBubbleCorrosionEvent ) );
        this.typeList.Add( typeof ( ThoughtBubbleRemoveEvent ) );
        this.typeList.Add( typeof ( MouseOverGridEvent) );
    }

    /// <summary>
    /// Each condition handler shows the bubble, sets its sprite, then orients it; the others differ
    /// from this one only in the sprite number they load.
    /// </summary>
    public virtual void ProcessGameEvent( ThoughtBubbleSafeEvent _event )
    {
        bubble.Visible = true;
        SpriteBase safeSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 1030, 0.65f, 0.65f );
        bubble.SetConditionSprite( safeSprite );
        // Built fresh from the player's and enemy's current GridPosX/GridPosY, so the bubble
        // points along wherever both stand when the event is handled.
        bubble.SetOrientation( new GridPos( _event.player.GridPosX, _event.player.GridPosY ), new GridPos( _event.enemy.GridPosX, _event.enemy.GridPosY ) );
    }

    public virtual void ProcessGameEvent( ThoughtBubbleVictoryEvent _event )
    {
        bubble.Visible = true;
        SpriteBase safeSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 1035, 0.65f, 0.65f );
        bubble.SetConditionSprite( safeSprite );
        bubble.SetOrientation( new GridPos( _event.player.GridPosX, _event.player.GridPosY ), new GridPos( _event.enemy.GridPosX, _event.enemy.GridPosY ) );
    }

    public virtual void ProcessGameEvent( ThoughtBubbleDodgeEvent _event )
    {
        bubble.Visible = true;
        SpriteBase safeSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 6155, 0.65f, 0.65f );
        bubble.SetConditionSprite( safeSprite );
        bubble.SetOrientation( new GridPos( _event.player.GridPosX, _event.player.GridPosY ), new GridPos( _event.enemy.GridPosX, _event.enemy.GridPosY ) );
    }

    public virtual void ProcessGameEvent( ThoughtBubbleDeathEvent _event )
    {
        bubble.Visible = true;
        SpriteBase safeSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 1029, 0.65f, 0.65f );
        bubble.SetConditionSprite( safeSprite );
        bubble.SetOrientation( new GridPos( _event.player.GridPosX, _event.player.GridPosY ), new GridPos( _event.enemy.GridPosX, _event.enemy.GridPosY ) );
    }

    public virtual void ProcessGameEvent( ThoughtBubblePoisonEvent _event )
    {
        bubble.Visible = true;
        SpriteBase safeSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 1024, 0.65f, 0.65f );
        bubble.SetConditionSprite( safeSprite );
        bubble.SetOrientation( new GridPos( _event.player.GridPosX, _event.player.GridPosY ), new GridPos( _event.enemy.GridPosX, _event.enemy.GridPosY ) );
    }

    public virtual void ProcessGameEvent( ThoughtBubbleManaBurnEvent _event )
    {
        bubble.Visible = true;
        SpriteBase safeSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 1032, 0.65f, 0.65f );
        bubble.SetConditionSprite( safeSprite );
        bubble.SetOrientation( new GridPos( _event.player.GridPosX, _event.player.GridPosY ), new GridPos( _event.enemy.GridPosX, _event.enemy.GridPosY ) );
    }

    public virtual void ProcessGameEvent( ThoughtBubblePetrifyEvent _event )
    {
        bubble.Visible = true;
        SpriteBase safeSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 1031, 0.65f, 0.65f );
        bubble.SetConditionSprite( safeSprite );
        bubble.SetOrientation( new GridPos( _event.player.GridPosX, _event.player.GridPosY ), new GridPos( _event.enemy.GridPosX, _event.enemy.GridPosY ) );
    }

    /// <summary>
    /// The weaken, lower-resist and corrosion events load the same sprite number, so they look
    /// alike.
    /// </summary>
    public virtual void ProcessGameEvent( ThoughtBubbleWeakenEvent _event )
    {
        bubble.Visible = true;
        SpriteBase safeSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 1027, 0.65f, 0.65f );
        bubble.SetConditionSprite( safeSprite );
        bubble.SetOrientation( new GridPos( _event.player.GridPosX, _event.player.GridPosY ), new GridPos( _event.enemy.GridPosX, _event.enemy.GridPosY ) );
    }

    public virtual void ProcessGameEvent( ThoughtBubbleLowerResistEvent _event )
    {
        bubble.Visible = true;
        SpriteBase safeSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 1027, 0.65f, 0.65f );
        bubble.SetConditionSprite( safeSprite );
        bubble.SetOrientation( new GridPos( _event.player.GridPosX, _event.player.GridPosY ), new GridPos( _event.enemy.GridPosX, _event.enemy.GridPosY ) );
    }

    public virtual void ProcessGameEvent( ThoughtBubbleCorrosionEvent _event )
    {
        bubble.Visible = true;
        SpriteBase safeSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 1027, 0.65f, 0.65f );
        bubble.SetConditionSprite( safeSprite );
        bubble.SetOrientation( new GridPos( _event.player.GridPosX, _event.player.GridPosY ), new GridPos( _event.enemy.GridPosX, _event.enemy.GridPosY ) );
    }

    /// <summary>
    /// Hides the bubble and unregisters the handler, so later condition events no longer show this
    /// bubble.
    /// </summary>
    public virtual void ProcessGameEvent( ThoughtBubbleRemoveEvent _event )
    {
        bubble.Visible = false;
        EventManager.RemoveHandler( this );
    }

    /// <summary>
    /// Hides the bubble on any grid mouse-over but keeps the handler registered, so the next
    /// condition event shows it again.
    /// </summary>
    public virtual void ProcessGameEvent( MouseOverGridEvent _event )
    {
        bubble.Visible = false;
    }
}
