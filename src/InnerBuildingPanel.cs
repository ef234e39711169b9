/*
 * Creates a bare info panel on a new GameObject through the base PopulatePanel and RefreshPanel;
 * the taxidermist and witch panels use one as an inner frame.
 */
using UnityEngine;

public class InnerBuildingPanel : InfoPanelBase
{
	public TextMeshBase msgText;
	public ButtonBase okButton;
	
	public string message;
	
	protected override void SetupDDGameObject ()
	{
		base.SetupDDGameObject ();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static InnerBuildingPanel CreateNew()
	{
		GameObject go = new GameObject();
		InnerBuildingPanel panel = (InnerBuildingPanel)go.AddComponent(typeof(InnerBuildingPanel));
		
		panel.PopulatePanel();

		panel.RefreshPanel();
		
		return panel;
	}
}
