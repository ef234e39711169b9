/*
 * Marks the cell of a concealed enemy with a translucent sprite; EnemyBase.Conceal creates it. The
 * constructor registers a GenericEnemyIndicatorRevealHandler for it, and Kill destroys the sprite
 * and unregisters that handler.
 */
using UnityEngine;

public class GenericEnemyIndicator
{
	protected SpriteBase graphic;
	protected int gridPosX;
	protected int gridPosY;
	
	protected GridLevel parentLevel;
	

	protected GameEventHandler revealHandler;
	
	public GenericEnemyIndicator( GridLevel _parentLevel, int _gridPosX, int _gridPosY )
	{
		gridPosX = _gridPosX;
		gridPosY = _gridPosY;
		
		parentLevel = _parentLevel;
	
		SetupGraphic( _parentLevel );
		
		revealHandler = new GenericEnemyIndicatorRevealHandler( this );
		EventManager.AddHandler( revealHandler );
	}
	
	public GridLevel ParentLevel
	{
		get{return parentLevel;}
	}
	
	public int GridPosX
	{
		get{return gridPosX;}
	}
	
	public int GridPosY
	{
		get{return gridPosY;}
	}
	
	protected void SetupGraphic( GridLevel _parentLevel )
	{
		graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 5135, 1.0f, 1.0f );
		_parentLevel.AddChild( graphic );	
		// Alpha 0.55 makes it translucent; z -2.2 sets it apart from the enemy graphic at -1.0.
		graphic.SetColor( new Color( 1.0f, 1.0f, 1.0f, 0.55f ) );
		
		graphic.transform.localPosition = new Vector3( gridPosX, gridPosY, -2.2f );
	}
	
	public void Kill()
	{
		// Kill nulls the sprite and the handler, leaving the indicator with no graphic.
		graphic.Destroy();
		graphic = null;
		if( revealHandler != null )
		{
			EventManager.RemoveHandler( revealHandler );
			revealHandler = null;
		}
		
	}
	
}
