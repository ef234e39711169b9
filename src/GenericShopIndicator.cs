/*
 * Marks a shop's grid cell with a faint copy of sprite 3078, the number the shop pickups use. The
 * constructor places the graphic and then registers a reveal handler with EventManager.
 */
using UnityEngine;

public class GenericShopIndicator : GenericPickupIndicator
{

	public GenericShopIndicator(GridLevel _parentLevel, int _gridPosX, int _gridPosY)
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
		graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3078,1f,1f);
		_parentLevel.AddChild(graphic);
		// Alpha 0.55 makes the marker translucent, and z -2.2 keeps it at its own depth.
		graphic.SetColor(new Color(1f,1f,1f,0.55f));
		graphic.transform.localPosition = new Vector3((float)gridPosX, (float)gridPosY, -2.2f);
	}
}
