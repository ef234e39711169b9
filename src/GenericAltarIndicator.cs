/*
 * Marks an altar's grid cell with a faint sprite. The constructor stores the cell and level,
 * builds and attaches the graphic, then registers a reveal handler with EventManager.
 */
using UnityEngine;

public class GenericAltarIndicator : GenericPickupIndicator
{
	
	public GenericAltarIndicator(GridLevel _parentLevel, int _gridPosX, int _gridPosY)
	{
		gridPosX = _gridPosX;
		gridPosY = _gridPosY;
		
		parentLevel = _parentLevel;
		
		SetupGraphic(_parentLevel);
		revealHandler = new GenericPickupIndicatorRevealHandler(this);
		EventManager.AddHandler(revealHandler);
	}
	
	override protected void SetupGraphic(GridLevel _parentLevel)
	{
		graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16394,1f,1f);
		_parentLevel.AddChild(graphic);
		// Alpha 0.55 draws the marker translucent, and z -2.2 sets it at a different depth from
		// pickups, which PlaceInGrid puts at z 0.
		graphic.SetColor(new Color(1f,1f,1f,0.55f));
		graphic.transform.localPosition = new Vector3((float)gridPosX, (float)gridPosY, -2.2f);
	}

}
