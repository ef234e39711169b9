/*
 * Lists kills grouped by the keys of scoreData.monsterKills in the large block at (13.33, 3). Each
 * key gets a label and an AnimatedItemList of monster sprites, each sprite carrying a small
 * overlay sprite. The lists are chained through NextList in key order, and only the first is told
 * to Play.
 */
using UnityEngine;

public class MonsterKillStatPanel : InfoPanelBase
{

	private ScoreData scoreData;

	public MonsterKillStatPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static MonsterKillStatPanel CreateNew(ScoreData _scoreData)
	{
		GameObject go = new GameObject();
		MonsterKillStatPanel dialog = (MonsterKillStatPanel)go.AddComponent(typeof(MonsterKillStatPanel));

		dialog.scoreData = _scoreData;

		dialog.PopulatePanel();

		dialog.Visible = true;

		dialog.RefreshPanel();

		return dialog;
	}

	protected override void PopulatePanel()
	{
		this.SetBackground(1, "textures/Backdrop", new Vector4(0,0,30,30), 13.3333333f, 14);

		this.transform.localPosition = new Vector3(13.3333333f, 3, 0);
		
		TextMeshBase killText;

		killText = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(killText);
		killText.Text = "Kills";
		killText.transform.localPosition = new Vector3(0.1f, this.Height - 0.2f, -0.1f);

		// Rows run downward from just below the heading.
		float levelXHeading = -1.2f;
		float killXHeading = 1.4f;
		float killY = this.Height + levelXHeading - 0.5f;

		// animatedListFirst holds the previous list, for chaining; animatedListStart keeps the
		// head of the chain.
		AnimatedItemList animatedListFirst = null;
		AnimatedItemList animatedListStart = null;

		foreach (int level in scoreData.monsterKills.Keys)
		{
			TextMeshBase levelText = TextMeshBase.CreateNew("fonts/Arial 24");
			AddChild(levelText);
			levelText.Text = "!#w#!" + textManager.GetText("Score_lvl") + level;
			levelText.transform.localPosition = new Vector3(0.1f, killY + levelText.Height + 0.2f, -0.1f);

			AnimatedItemList kills = AnimatedItemList.CreateNew();
			AddChild(kills);
			kills.transform.localPosition = new Vector3(killXHeading, killY + levelText.Height + 0.5f, -0.1f);
			// Fills the rest of the panel's width to the right of the 1.4 indent.
			kills.Width = 13.3333333f - killXHeading;

			foreach(EnemyBase monster in scoreData.monsterKills[level])
			{
				SpriteBase badge = monster.GetSprite(1, 1);
				SpriteBase badgesLeftSrite;

				// Subtraction binds tighter than |, so the number is 7168 | (Level - 1).
				badgesLeftSrite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(7168 | monster.Level-1, 0.5f, 0.5f);

				badge.AddChild(badgesLeftSrite);
				badgesLeftSrite.transform.localPosition = new Vector3(0, 0, -0.3f);

				kills.AddItem(badge, "!#w#!" + monster.Name, AnimatedListAnimTypeEnum.enemy);
			}

			if (animatedListFirst != null)
			{
				animatedListFirst.NextList = kills;
			}
			else
			{
				animatedListStart = kills;
			}

			animatedListFirst = kills;

			// An empty list still advances by 1 unit, so the next label does not overlap this one.
			killY -= Mathf.Max(kills.Height, 1) + 0.2f;
		}

		// Null when monsterKills has no keys, leaving nothing to play.
		if (animatedListStart != null)
		{
			animatedListStart.Play();
		}
	}
}
