/*
 * Builds a plain bordered panel of a caller-chosen size with no children; CreateNew swaps in its
 * own background, and setup sets RemoveOn to Never so automatic removal skips it.
 */
using UnityEngine;

public class BackgroundPanel : InfoPanelBase
{
	public TextMeshBase msgText;
	public ButtonBase okButton;
	public string message;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static BackgroundPanel CreateNew(float _width, float _height)
	{
		GameObject panelObject = new GameObject();
		BackgroundPanel script = (BackgroundPanel)panelObject.AddComponent(typeof(BackgroundPanel));
		script.SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), _width, _height);
		script.PopulatePanel();
		script.RefreshPanel();

		return script;
	}
}
