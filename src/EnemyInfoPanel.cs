/*
 * Shows one enemy's combat details: a framed portrait, name, combat prediction, damage, a level
 * badge, a health bar and the enemy's active effects. PopulatePanel builds everything from the
 * stored enemy and registers an EnemyInfoPanelHandler with the EventManager. A MouseGridEvent
 * removes the panel, and Destroy clears the effect portrait and unregisters the handler before the
 * base teardown. HealthBar, DamageDisplay and the PredictionText setter let other code update the
 * panel after it is created.
 */
using UnityEngine;

public class EnemyInfoPanel : InfoPanelBase
{
	protected EnemyBase enemy;

	protected SpriteBase portrait;

	protected SpriteBase portraitCover;

	protected SpriteBase levelSprite;

	protected TextMeshBase nameText;

	protected TextMeshBase predictionLabelText;

	protected TextMeshBase predictionText;

	protected TextMeshBase dmgText;

	protected TextMeshBase levelText;

	protected StatBarSpriteDisplay healthBar;

	protected StatDisplay healthDisplay;

	protected StatDisplay damageDisplay;

	protected DDGameObject effectDisplay;

	protected GameEventHandler panelHandler;

	public StatBarSpriteDisplay HealthBar
	{
		get
		{
			return healthBar;
		}
	}

	public StatDisplay DamageDisplay
	{
		get
		{
			return damageDisplay;
		}
	}

	public string PredictionText
	{
		set
		{
			predictionText.Text = value;
			// Re-centres the text on x 2.03 with y at 7.3 plus half its height, because the width
			// changes with each new text; these match the values used in PopulatePanel.
			predictionText.transform.localPosition = new Vector3(2.0333333f - predictionText.Width / 2f, 7.3f + predictionText.Height / 2f, -0.5f);
		}
	}

	public EnemyBase Enemy
	{
		get
		{
			return enemy;
		}
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.MouseGridEvent;
	}

	public static EnemyInfoPanel CreateNew(EnemyBase _enemy)
	{
		GameObject gameObject = new GameObject();
		EnemyInfoPanel enemyInfoPanel = (EnemyInfoPanel)gameObject.AddComponent(typeof(EnemyInfoPanel));
		// enemy must be set before PopulatePanel, which reads almost all of its data from it.
		enemyInfoPanel.enemy = _enemy;
		enemyInfoPanel.PopulatePanel();
		enemyInfoPanel.RefreshPanel();
		return enemyInfoPanel;
	}

	protected override void PopulatePanel()
	{
		SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29704, 6.9333334f, 9.6f);
		SetBackground(spriteFromNumber);
		spriteNumber = 8;
		portrait = enemy.GetPortrait(2.6666667f, 2.6666667f);
		AddChild(portrait);
		portrait.transform.localPosition = new Vector3(3.7333333f, 5.866667f, -0.5f);
		portraitCover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(841f, 744f, 958f, 842f), 3.9f, 3.2666667f);
		AddChild(portraitCover);
		portraitCover.transform.localPosition = new Vector3(3.0666666f, 5.4333334f, -0.6f);
		nameText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		nameText.Width = 10f;
		nameText.Text = "!#0.24,0.12,0#!" + enemy.Name;
		AddChild(nameText);
		nameText.transform.localPosition = new Vector3(Width / 2f - nameText.Width / 2f, 9.266666f, -0.5f);
		predictionLabelText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		predictionLabelText.Text = textManager.GetText("UI_CombatPrediction_Label");
		AddChild(predictionLabelText);
		predictionLabelText.transform.localPosition = new Vector3(2.0333333f - predictionLabelText.Width / 2f, 8.2f + predictionLabelText.Height / 2f, -0.5f);
		predictionText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		predictionText.Text = textManager.GetText("UI_CombatPrediction_SAFE");
		AddChild(predictionText);
		predictionText.transform.localPosition = new Vector3(2.0333333f - predictionText.Width / 2f, 7.3f + predictionText.Height / 2f, -0.5f);
		dmgText = TextMeshBase.CreateNew("fonts/DDCalli_24");
		AddChild(dmgText);
		dmgText.Text = "!#0.24,0.12,0#!" + enemy.Damage.ToString();
		dmgText.transform.localPosition = new Vector3(2.4666667f - dmgText.Width / 2f, 6.4f, -0.5f);
		// Only levels 1 to 10 get a badge. Because '-' binds tighter than '|', the sprite number
		// is 32768 | (Level - 1), so level 3 gives 32770. Level 0 or 11 adds no sprite and leaves
		// levelSprite null.
		if (enemy.Level < 11 && enemy.Level > 0)
		{
			levelSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(32768 | enemy.Level - 1, 1f, 0.73333335f);
			AddChild(levelSprite);
			levelSprite.transform.localPosition = new Vector3(3.6333334f, 5.733333f, -0.7f);
		}
		// The first two sprites use the same texture region, and only the second is tinted red
		// below; the third uses the region just beneath it.
		SpriteBase spriteBase = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842f, 76f, 992f, 100f), 5f, 0.8f);
		SpriteBase spriteBase2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842f, 76f, 992f, 100f), 5f, 0.8f);
		SpriteBase spriteBase3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842f, 103f, 992f, 127f), 5f, 0.8f);
		spriteBase2.SetColor(new Color(0.8f, 0f, 0f));
		healthBar = StatBarSpriteDisplay.CreateNew(enemy.HealthMax, enemy.Health, 5f, 0.8f, spriteBase, spriteBase2, spriteBase3, null, true, true);
		// Assigns the current value again after creation, using the same enemy.Health.
		healthBar.CurrentValue = enemy.Health;
		AddChild(healthBar);
		healthBar.transform.localPosition = new Vector3(1.7333333f, 4.6f, -0.1f);
		effectDisplay = DDGameObject.CreateNew(1f, 1f);
		AddChild(effectDisplay);
		effectDisplay.transform.localPosition = new Vector3(1f, 3.3333333f, -0.1f);
		// Hands effectDisplay to the enemy's effects as their portrait target; Destroy undoes this
		// with ClearPortrait.
		enemy.Effects.SetPortrait(effectDisplay, true);
		// The handler is built around this panel, so Destroy removes it; otherwise the
		// EventManager would keep a handler pointing at a destroyed panel.
		panelHandler = new EnemyInfoPanelHandler(this);
		EventManager.AddHandler(panelHandler);
		tabImageNum = enemy.SpriteNum;
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
	}

	public override void Destroy()
	{
		// The effects portrait and the handler are detached before base.Destroy tears down the
		// panel and its children.
		enemy.Effects.ClearPortrait();
		EventManager.RemoveHandler(panelHandler);
		base.Destroy();
	}
}
