/*
 * Shows the run's summary figures in the score screen block at (0, 12). These are play time, badge
 * percentage and damage, then action counts, regeneration, and experience figures derived from the
 * kill lists. Each line is right-aligned 0.5 from the panel edge and placed below the previous
 * one.
 */
using UnityEngine;

public class MainStatPanel : InfoPanelBase
{

	private ScoreData scoreData;

	public MainStatPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static MainStatPanel CreateNew(ScoreData _scoreData)
	{
		GameObject go = new GameObject();
		MainStatPanel dialog = (MainStatPanel)go.AddComponent(typeof(MainStatPanel));

		dialog.scoreData = _scoreData;

		dialog.PopulatePanel();

		dialog.Visible = true;

		dialog.RefreshPanel();

		return dialog;
	}

	protected override void PopulatePanel()
	{
		this.SetBackground(1, "textures/Backdrop", new Vector4(0,0,30,30), 13.3333333f, 5);

		this.transform.localPosition = new Vector3(0.0f, 12, 0);
		
		TextMeshBase statText;

		statText = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(statText);
		statText.Text = "Stats";
		statText.transform.localPosition = new Vector3(this.Width - 0.5f - statText.Width, this.Height - 0.2f, -0.1f);

		// One less than the number of AccoladesEnum values; used as the badge total.
		int totalAccolades = System.Enum.GetValues(typeof(AccoladesEnum)).Length -1;


		// Minutes and zero-padded seconds through integer division: a playTime of 125 gives 2, and
		// 125 - 120 = 5, so the text is "2:05".
		string timeValue = (scoreData.playTime/60) + ":" + (string.Format("{0:00}", scoreData.playTime - ((scoreData.playTime/60) * 60)));
		// The int cast truncates the percentage: 7 of 20 gives 35, shown as "35% ( 7/20)".
		string accoladeValue = (int)((float)((float)scoreData.accolades.Count/(float)totalAccolades)*100.0f) + "% ( " + scoreData.accolades.Count + "/" + (totalAccolades) + ")";

		TextMeshBase genText;

		genText = TextMeshBase.CreateNew("fonts/Arial 24");
		AddChild(genText);
		genText.Text = "TIME: " + timeValue + " BADGES: " + accoladeValue + " DAMAGE: " + scoreData.totalDamageDealt;
		genText.transform.localPosition = new Vector3(this.Width - 0.5f - genText.Width, statText.transform.localPosition.y - genText.Height -0.5f, -0.1f);

		TextMeshBase actionText = TextMeshBase.CreateNew("fonts/Arial 24");
		AddChild(actionText);
		actionText.Text = "ACTIONS - !#a#!attacks: " + scoreData.numAttacks + " !#b#!mana: " + scoreData.numManaSpend + " !#y#!steps: " + scoreData.numSteps;
		actionText.transform.localPosition = new Vector3(this.Width - 0.5f - actionText.Width, genText.transform.localPosition.y - genText.Height - 0.35f, -0.1f);

		TextMeshBase regenText = TextMeshBase.CreateNew("fonts/Arial 24");
		AddChild(regenText);
		regenText.Text = "REGEN - !#a#!hp: " + scoreData.healthRegen + " !#b#!mp: " + scoreData.manaRegen + " !#y#!wasted tiles: " + scoreData.wastedTiles;
		regenText.transform.localPosition = new Vector3(this.Width - 0.5f - regenText.Width, actionText.transform.localPosition.y - actionText.Height - 0.35f, -0.1f);

		TextMeshBase xpText = TextMeshBase.CreateNew("fonts/Arial 24");
		AddChild(xpText);

		int levelDifference = 0;
		int xpCount = 0;
		int highestLevelDifference = 0;
		float averageLevelDifference = 0;

		foreach (int monsterKillKey in scoreData.monsterKills.Keys)
		{
			foreach(EnemyBase monster in scoreData.monsterKills[monsterKillKey])
			{
				// Counts only monsters below level 11 that lack NoExperienceEffect; the difference
				// is the monster's level minus the dictionary key.
				if (monster.Level < 11 && !monster.Effects.CheckEffect(typeof(NoExperienceEffect)))
				{
					int currentLevelDifference = monster.Level - monsterKillKey;

					// Under key 3, monsters of level 4 and 2 add +1 and -1: the sum is 0 and the
					// count 2, so the average is 0 and the max is 1.
					levelDifference += currentLevelDifference;
					xpCount++;

					// The maximum starts at 0, so negative differences never raise it and the
					// shown max is at least 0.
					if (currentLevelDifference > highestLevelDifference)
					{
						highestLevelDifference = currentLevelDifference;
					}
				}
			}
		}

		int bonusXp = scoreData.bonusXP;

		// With no counted kills this is 0f/0f, which gives NaN in float arithmetic rather than
		// throwing; the check below replaces it with 0.
		averageLevelDifference = (float)levelDifference/(float)xpCount;

		if (xpCount == 0)
			averageLevelDifference = 0;

		xpText.Text = "XP - !#a#!avg lvl diff: " + string.Format("{0:0.##}", averageLevelDifference) + " !#b#!max lvl diff: " + highestLevelDifference + " !#y#!bonus xp: "+ bonusXp;
		xpText.transform.localPosition = new Vector3(this.Width - 0.5f - xpText.Width, regenText.transform.localPosition.y - regenText.Height - 0.35f, -0.1f);
	}
}
