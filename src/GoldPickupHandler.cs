/// <summary>
/// Handles gold piles and chests. Spawns place a GoldPickup or ChestInteraction, taking a random
/// clear cell of the current grid when gridX is -1. Collecting gold queues the earnings and an
/// animation at the player's cell. Opening a chest applies the reward chosen by its index, shows
/// the matching message, removes the chest and drops panels tied to movement.
/// </summary>
public class GoldPickupHandler : GameEventHandler {
	public GoldPickupHandler() :base((int)GameEventPriority.Level2_Pickup){
		typeList.Add(typeof(GoldSpawnEvent));
		typeList.Add(typeof(GoldPickupEvent));
		typeList.Add(typeof(ChestSpawnEvent));
		typeList.Add(typeof(ChestOpenEvent));
	}
	
	public virtual  void ProcessGameEvent(GoldPickupEvent _event)
	{
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, _event.item.amount));
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
        _event.item.Kill();
		EventManager.AddEvent(new AnimGoldPickupEvent(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), 0.01f));
	}
	public virtual  void ProcessGameEvent(GoldSpawnEvent _event)
	{
		GoldPickup pickup = new GoldPickup(_event.amount);
		if (_event.gridX == -1) {
			GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			_event.gridX = pos.x;
			_event.gridY = pos.y;
		}
		pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}

	public virtual void ProcessGameEvent(ChestSpawnEvent _event){
		// Indexes above 12 are clamped to 12, the last reward case below, so a spawn with index 20
		// yields the same chest as index 12.
		if (_event.index > 12)
			_event.index = 12;
		ChestInteraction chest = new ChestInteraction (_event.index);
		if (_event.gridX == -1) {
			GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			_event.gridX = pos.x;
			_event.gridY = pos.y;
		}
		chest.PlaceInGrid (_event.parentLevel, _event.gridX, _event.gridY);

	}
	public virtual void ProcessGameEvent(ChestOpenEvent _event){
		// Each index maps to one reward: 0 to 2 give 15, 20 or 25 gold; 3 to 5 raise the damage
		// bonus, health bonus or maximum mana; 6 to 8 grant effects or cures; 9 to 11 restore half
		// of health, mana or both; and 12 drains health and mana.
		switch (_event.item.index) {
		case 0:
			EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 15));
			break;
		case 1:
			EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 20));
			break;
		case 2:
			EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 25));
			break;
		case 3:
			GameManager.player.BonusDamagePercentage +=10;
			break;
		case 4:
			GameManager.player.HealthBonus++;
			break;
		case 5:
			GameManager.player.ManaMax++;
			break;
		case 6:
			GameManager.player.Effects.AddEffectInstance(typeof(PetrifyExperienceEffect), new PetrifyExperienceEffect(GameManager.player.Effects, 1));
			break;
		case 7:
			GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
			GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
			GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
			GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
			GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
			break;
		case 8:
			EventManager.AddEvent(new PlayerPoisonCureEvent(GameManager.player));
			EventManager.AddEvent(new PlayerManaBurnCureEvent(GameManager.player));
			GameManager.player.Effects.AddEffect(typeof(ImmunePoisonEffect_once));
			GameManager.player.Effects.AddEffect(typeof(ImmuneManaBurnEffect_once));
			break;
		case 9:
			// This is half of the maximum, rounded down, so HealthMax 25 gives 12.
			int healthFraction = UnityEngine.Mathf.FloorToInt(GameManager.player.HealthMax * 0.5f);
			GameManager.player.AddHealth(healthFraction, false);
			break;
		case 10:
			int manaFraction = UnityEngine.Mathf.FloorToInt(GameManager.player.ManaMax * 0.5f);
			GameManager.player.AddMana(manaFraction);
			break;
		case 11:
			int newHealthFraction = UnityEngine.Mathf.FloorToInt(GameManager.player.HealthMax * 0.5f);
			GameManager.player.AddHealth(newHealthFraction, false);
			int newManaFraction = UnityEngine.Mathf.FloorToInt(GameManager.player.ManaMax * 0.5f);
			GameManager.player.AddMana(newManaFraction);
			break;
		case 12:
			GameManager.player.TakeNonLethalDamage(999);
			GameManager.player.Mana = 0;
			break;
		}
		// The message key joins UI_ChestResult0 with the index, so index 3 reads UI_ChestResult03.
		EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("UI_ChestResult0"+_event.item.index.ToString())));
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
		// Panels registered to close on a move are dropped as the chest is consumed.
		GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
		_event.item.Kill();
	}
}
