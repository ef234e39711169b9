/*
 * Represents stairs on a grid level that lead to another level at a given grid position. Both
 * constructors store the destination, choose the stair tile and set the panel event type, then
 * call Setup, which runs the SetupGraphic override below. That override draws the matching tile
 * from the parent level's tileset and falls back to numbered sprite 3084 when the tileset returns
 * null.
 */
using UnityEngine;

public class DungeonStairsInteraction : PickupBase
{
	public CustomTileGraphic stairGraphic;
	public GridLevel destination;
	public GridPos destPos;

	/// <summary>
	/// base(_parentLevel) assigns parentLevel before Setup runs, which SetupGraphic needs because
	/// it reads parentLevel.Tileset, so the level must not be null.
	/// </summary>
	public DungeonStairsInteraction(GridLevel _parentLevel, GridLevel _destination, GridPos _destPos) : base(_parentLevel)
	{
		destination = _destination;
		destPos = _destPos;
		stairGraphic = CustomTileGraphic.StairsDown;
		spriteName = "textures/Wall_library";
		spriteNumber = 3084;
		pickupEventType = typeof(UIAddDungeonStairsPanel);
		depthPriority = 30;
		Setup();
	}

	public DungeonStairsInteraction(GridLevel _parentLevel, GridLevel _destination, GridPos _destPos, CustomTileGraphic _stairGraphic) : base(_parentLevel)
	{
		destination = _destination;
		destPos = _destPos;
		stairGraphic = _stairGraphic;
		spriteName = "textures/Wall_library";
		spriteNumber = 3084;
		pickupEventType = typeof(UIAddDungeonStairsPanel);
		depthPriority = 30;
		Setup();
	}

	public override string ToString()
	{
		return "Stairs";
	}

	override protected void SetupGraphic()
	{
		graphic = parentLevel.Tileset.GetCustomTile(stairGraphic);
		if(graphic == null)
		{
			base.SetupGraphic();
		}
	}

	/// <summary>
	/// Public repeat of the SetupGraphic lookup that replaces the current graphic reference with a
	/// fresh tileset tile, or with the numbered sprite.
	/// </summary>
	public void RestoreGraphic()
	{
		graphic = parentLevel.Tileset.GetCustomTile(stairGraphic);
		if(graphic == null)
		{
			base.SetupGraphic();
		}
	}

	public InfoPanelBase CreateInfoPanel()
	{
		InfoPanelBase newPanel = DungeonStairsPanel.CreateNew(this);
		return newPanel;
	}

}
