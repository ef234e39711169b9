/*
 * Base class for anything on a grid cell. Subclass constructors set the sprite fields, event type
 * and depth priority, then call Setup, which calls the virtual SetupGraphic. PlaceInGrid then
 * attaches the graphic and registers the object with the level. Conceal and Show toggle
 * visibility, and Kill destroys the graphic.
 */
using UnityEngine;
using System;

public class PickupBase
{
	protected string spriteName;
	protected int spriteNumber;
	protected SpriteBase graphic;
	protected GenericPickupIndicator scoutIndicator;

	protected GridLevel parentLevel;
	public Type pickupEventType;
	public int depthPriority;
	public int gridX;
	public int gridY;

	public PickupBase()
	{
	
	}
	
	public PickupBase(GridLevel _parentLevel)
	{
		parentLevel = _parentLevel;
	}
	
	public virtual void Conceal(GridLevel _parentLevel)
	{
		// Reads gridX and gridY, which only PlaceInGrid sets, so call this after placement.
		scoutIndicator = new GenericPickupIndicator(_parentLevel,this.gridX,this.gridY);
		graphic.Visible = false;
	}
	
	public virtual void Show(GridLevel _parentLevel)
	{
		graphic.Visible = true;
	}
	
	public SpriteBase Graphic
	{
		get { return graphic; }
		set { graphic = value; }
	}
	
	public GridLevel ParentLevel
	{
		get { return parentLevel; }
	}
	
	public int SpriteNum
	{
		get { return spriteNumber; }
		set
		{
			spriteNumber = value;
		}
	}
	
	protected void Setup()
	{
		SetupGraphic();
	}
	
	/// <summary>
	/// A positive spriteNumber wins. Otherwise, including the default 0, the sprite is loaded by
	/// spriteName at 30 by 30.
	/// </summary>
	protected virtual void SetupGraphic()
	{
		if(spriteNumber > 0)
		{
			graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, 1f, 1f);
		}
		else
		{
		 graphic = SpriteLoader.GetSpriteLoader().CreateSprite(spriteName, 30, 30, 1f, 1f);
		}
	}

	public void PlaceInGrid(GridLevel _parentLevel, int _gridX, int _gridY)
	{
		// Setup must already have created graphic, because this dereferences it.
		_parentLevel.AddChild(graphic);
		graphic.transform.localPosition = new Vector3((float)_gridX, (float)_gridY, 0f);
		_parentLevel.PlacePickup(_gridX, _gridY, this);
		parentLevel = _parentLevel;
		gridX = _gridX;
		gridY = _gridY;
	}

	public void Kill()
	{
		// graphic is set to null after it is destroyed, so a second Kill does nothing.
		if(graphic != null)
		{
			graphic.Destroy();
			graphic = null;	
		}
	}

}
