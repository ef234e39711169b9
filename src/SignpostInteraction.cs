/*
 * A signpost that holds a message and is drawn with the tileset's SignPost tile, falling back to
 * sprite 3082. Its empty Conceal keeps it visible and gives it no scout indicator.
 */
using UnityEngine;

public class SignpostInteraction : PickupBase
{
	public string message;
	public bool firstTime = true;

	/// <summary>
	/// base(_parentLevel) sets parentLevel before Setup, which SetupGraphic needs to reach the
	/// tileset.
	/// </summary>
	public SignpostInteraction(GridLevel _parentLevel, string _message) : base(_parentLevel)
	{
		spriteName = "textures/Signpost";
		spriteNumber = 3082;
		pickupEventType = typeof(UIAddSignpostPanel);
		message = _message;
		depthPriority = 30;
		Setup();
	}

	public override string ToString()
	{
		return "Message : "+message;
	}

	override protected void SetupGraphic()
	{
		graphic = parentLevel.Tileset.GetCustomTile(CustomTileGraphic.SignPost);
		if(graphic == null)
		{
			base.SetupGraphic();
		}
	}
	
	public InfoPanelBase CreateInfoPanel()
	{
		SignpostPanel newPanel = SignpostPanel.CreateNew(this);
		return newPanel;
	}

	public override void Conceal(GridLevel _parentLevel)
	{
	}
}
