/*
 * Computes and shows the run's final gold in the bottom strip of the score screen at (0, 0). It
 * first sums a sale bonus from the loot. After a run that was won and survived in a value dungeon,
 * it adds a class and badge bonus. Both bonuses are written into lootData.gold, and lootData is
 * stored back on the InfoCarrier. The message is built from textManager templates as each bonus is
 * applied, so the shown text and the stored gold come from the same pass.
 */
using UnityEngine;

public class GoldStatPanel : InfoPanelBase
{

	private LootData lootData;

	private ScoreData scoreData;

	public GoldStatPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static GoldStatPanel CreateNew(LootData _lootData, ScoreData _scoreData)
	{
		GameObject go = new GameObject();
		GoldStatPanel dialog = (GoldStatPanel)go.AddComponent(typeof(GoldStatPanel));

		dialog.lootData = _lootData;

		dialog.scoreData = _scoreData;

		dialog.PopulatePanel();

		dialog.Visible = true;

		dialog.RefreshPanel();

		return dialog;
	}

	protected override void PopulatePanel()
	{
		this.SetBackground(1, "textures/Backdrop", new Vector4(0,0,30,30), 26.66666651f, 3);

		this.transform.localPosition = new Vector3(0.0f, 0.0f, 0);
		
		TextMeshBase goldText;

		goldText = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(goldText);
		goldText.Text = "Gold";
		goldText.transform.localPosition = new Vector3(5, this.Height - 0.2f, -0.1f);

		int sellLootBonus = 0;
		// Default text formats the gold held before any bonus.
		string gold = string.Format(textManager.GetText("Score_Loot_empty"), lootData.gold);

		if (lootData.loot.Count > 0)
		{
			foreach (InventoryItem item in lootData.loot)
			{
				if ((item.ItemType & InventoryItemType.Trophy) > 0)
				{
					MonsterHeadItem trophy = (MonsterHeadItem)item;

					int multiplier = 150;

					// Base trophy price steps with how many trophy types already have a stored
					// value: 0 gives 150, 1 gives 200, 2 gives 250, and 3 or more give 300.
					switch (InfoCarrier.GetInfoCarrier().MonsterTrophyValues.Count)
					{
					case 0:
						multiplier = 150;
						break;
					case 1:
						multiplier = 200;
						break;
					case 2:
						multiplier = 250;
						break;
					default:
						multiplier = 300;
						break;
					}

					// A stored value for this trophy's own type replaces the step price.
					if (InfoCarrier.GetInfoCarrier().MonsterTrophyValues.ContainsKey(trophy.GetType()))
					{
						multiplier = InfoCarrier.GetInfoCarrier().MonsterTrophyValues[trophy.GetType()];
					}

					// A golden-multiplier dungeon triples the price. Each ThiefDen_BossBet
					// preparation then adds half, using integer division: 200 becomes 600, then
					// 900 with one bet.
					if (InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type == InfoCarrier.GetInfoCarrier().Dungeon)
					{
						multiplier = multiplier * 3;
					}

					foreach (BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
					{
						if (slot.GetType() == typeof(ThiefDen_BossBet))
						{
							multiplier += multiplier/2;
						}
					}
					
					// Trophies pay only in a value dungeon; the non-trophy branch below has no
					// such check.
					if (InfoCarrier.GetInfoCarrier().IsValueDungeon)
						sellLootBonus += multiplier;
				}
				else if (!item.FromLocker)
				{
					// Items not taken from the locker sell for half their value, rounded down: a
					// value of 75 gives 37.
					sellLootBonus += Mathf.FloorToInt(item.Value/2f);
				}
			}

			if (sellLootBonus > 0)
			{
				gold = string.Format(textManager.GetText("Score_Loot_Sold"), sellLootBonus, lootData.gold);

				if (InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type == InfoCarrier.GetInfoCarrier().Dungeon)
					gold = string.Format(textManager.GetText("Score_Loot_Bonus"), sellLootBonus, lootData.gold);
			}
		}

		// The bonus goes into lootData.gold itself, after the messages above have already
		// formatted the earlier total.
		lootData.gold += sellLootBonus;

		int classBonus = 0;

		if (InfoCarrier.GetInfoCarrier().IsValueDungeon)
		{
			//classes
			if (scoreData.victory && scoreData.survival)
			{
				// 18 matches the class types listed in ClassStatPanel; the half mark is 9.
				int totalBadges = 18;
				int halfBadges = totalBadges/2;

				int accoladeGoldValue = 0;
				int bonusMulti = 0;

				// First win with the chosen class in a dungeon that allows the class bonus: 50
				// gold, and bonusMulti unlocks the milestones below.
				if (!InfoCarrier.GetInfoCarrier().VictoryClasses.Contains(InfoCarrier.GetInfoCarrier().ClassChoice) && GameManager.dungeon.AllowClassBonus)
				{
					classBonus = 50;
					bonusMulti = 2;
				}

				foreach (AccoladeBase accolade in scoreData.accolades)
				{
					// Adds the Score of each badge that is available and not yet in
					// VictoryAccolades.
					if ((InfoCarrier.GetInfoCarrier().AvailableAccolades & accolade.FlagEnum) > 0 && (InfoCarrier.GetInfoCarrier().VictoryAccolades & accolade.FlagEnum) == 0)
					{
						classBonus += accolade.Score;
					}
				}

				if (classBonus > 0)
					gold +=  string.Format(textManager.GetText("Score_Loot_ClassBadgeBonus"), classBonus);

				// Milestones need a new class win: +200 when this win brings the recorded classes
				// to 9, +500 when it brings them to 18; since 9 and 18 differ, at most one
				// applies.
				if (bonusMulti == 2 && InfoCarrier.GetInfoCarrier().VictoryClasses.Count+1 == halfBadges)
				{
					accoladeGoldValue += 200;
					gold +=  string.Format(textManager.GetText("Score_Loot_ClassBadgeBonus_Half"), accoladeGoldValue);
				}

				if (bonusMulti == 2 && InfoCarrier.GetInfoCarrier().VictoryClasses.Count+1 == totalBadges)
				{
					accoladeGoldValue += 500;
					gold +=  string.Format(textManager.GetText("Score_Loot_ClassBadgeBonus_All"), accoladeGoldValue);
				}

				classBonus += accoladeGoldValue;
			}
		}
		else
		{
			// Outside a value dungeon the whole message is replaced and classBonus stays 0, but
			// sales of non-trophy items were already added above.
			gold = textManager.GetText("Score_Loot_Cancel");
		}

		lootData.gold += classBonus;

		// Stores the updated loot, with both bonuses included, on the carrier.
		InfoCarrier.GetInfoCarrier().LootData = lootData;

		TextMeshBase goldValue;

		goldValue = TextMeshBase.CreateNew("fonts/Arial 24");
		AddChild(goldValue);
		goldValue.Text = gold;
		goldValue.transform.localPosition = new Vector3(5, goldText.transform.position.y - goldText.Height - 0.2f, -0.1f);
	}
}
