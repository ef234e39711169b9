/*
 * Shows a small icon that reports whether InfoCarrier is online. It swaps between two sprite
 * numbers and sets a matching tooltip. RefreshPanel destroys and recreates the inner button on
 * every call. Clicking the button queues a SaveKingdomEvent for the profile name read at refresh
 * time.
 */
using UnityEngine;

public class ConnectionStatusPanel : InfoPanelBase
{
	public ButtonBase connectionButton;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static ConnectionStatusPanel CreateNew()
	{
		GameObject gameObject = new GameObject();
		ConnectionStatusPanel component = gameObject.AddComponent(typeof(ConnectionStatusPanel)) as ConnectionStatusPanel;
		

		component.PopulatePanel();
		component.RefreshPanel();
		component.Visible = true;
		return component;
	}

    protected override void PopulatePanel()
	{
		// The background uses the same sprite number as the online icon in RefreshPanel.
		SpriteBase newSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(24576,1.0f,1.0f);
		SetBackground(newSprite);
		transform.position = new Vector3(19,19,-1);
	}

    public override void RefreshPanel()
	{
		base.RefreshPanel();
		SpriteBase newSprite;
		string toolTip;
		if (InfoCarrier.GetInfoCarrier().Online)
		{
			newSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(24576,1.0f,1.0f);
			toolTip = textManager.GetText("System_ConnectionStatus_Online");
		}
		else
		{
			newSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(24577,1.0f,1.0f);
			toolTip = textManager.GetText("System_ConnectionStatus_Offline");
		}

		// The previous button is destroyed first, so repeated refreshes never leave stacked
		// buttons or duplicate click events.
		if (connectionButton!=null) connectionButton.Destroy();
		connectionButton = ButtonBase.CreateNew(1, 1, newSprite, newSprite,newSprite);
		AddChild(connectionButton);
		connectionButton.transform.localPosition = new Vector3(0, 0, -0.1f);
		connectionButton.ToolTip = toolTip;
		
		// The profile name is captured when this line runs, so a later profile change needs
		// another RefreshPanel to take effect.
		connectionButton.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomEvent),InfoCarrier.GetInfoCarrier().ProfileName);
		
		if (connectionButton.Parent==null)
		{ connectionButton.Destroy(); }
	}
}
