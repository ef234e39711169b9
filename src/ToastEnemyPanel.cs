/*
 * Builds a toast for a newly available enemy, stacking its sprite, name and a caption upward and
 * centring them. CreateNew stores the enemy and the child info panels, replacing null with an
 * empty list for the base Action to read. PopulatePanel creates the children at the origin.
 * RefreshPanel fills in the text, then lays out everything from the measured sizes and sizes the
 * frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastEnemyPanel : ToastPanelBase {

	public TextMeshBase msgText;
	public TextMeshBase enemyText;
	public SpriteBase image;
	public int width;
	public EnemyBase myEnemy;

	public static ToastEnemyPanel CreateNew(EnemyBase _enemy, List<ToastInfoPanelBase> _infoPanels) {
		GameObject temp = new GameObject();
		ToastEnemyPanel thisPanel = (ToastEnemyPanel) temp.AddComponent(typeof(ToastEnemyPanel));

		thisPanel.myEnemy = _enemy;

		if (_infoPanels != null) {
			thisPanel.childPanels = _infoPanels;
		} else {
			thisPanel.childPanels = new List<ToastInfoPanelBase>();
		}

		thisPanel.PopulatePanel();
		thisPanel.RefreshPanel();

		thisPanel.Visible = true;

		return thisPanel;
	}

	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel() {
		base.PopulatePanel();


		msgText = TextMeshBase.CreateNew();
		AddChild(msgText);
		msgText.transform.localPosition = new Vector3(0f, 0f, 0f);


		enemyText = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(enemyText);
		enemyText.transform.localPosition = new Vector3(0f, 0f, 0f);

		// The sprite is requested at scale 1 by 1, so the layout reads its Width and Height at
		// that size.
		image = myEnemy.GetSprite(1f,1f);
		AddChild(image);
		image.transform.localPosition = new Vector3(0f,0f,0f);
	}

	public override void RefreshPanel() {
		base.RefreshPanel();


		msgText.Text = TextManager.getTextManager().GetText("Toast_EnemyUnlock");
		
		enemyText.Text = myEnemy.Name;

		// Both texts are centred on the wider one plus 0.9. Example: widths 5 and 7 give 7.9,
		// centred at 3.95.
		float grid_w = Mathf.Max(msgText.Width, enemyText.Width) + 0.9f;
		float edge_margin = 0.4f;
		
		image.LocalPosition = new Vector3(grid_w/2f - image.Width /2f,edge_margin, -0.1f);

		// The name goes one margin above the sprite's top, offset by its own Height. The caption
		// then goes one margin plus its Height above the name.
		enemyText.transform.localPosition = new Vector3(grid_w/2f - enemyText.Width/2f, 
		                                               image.LocalPosition.y + image.Height + edge_margin + enemyText.Height, -0.1f);
		
		msgText.transform.localPosition = new Vector3(grid_w/2f - msgText.Width /2f, 
		                                              enemyText.transform.localPosition.y + edge_margin + msgText.Height,-0.1f);
	
		// Frame height is the caption's y plus one margin, so the stack's final height depends on
		// all three item heights.
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), grid_w , msgText.transform.localPosition.y + edge_margin);
	}
}
