/// <summary>
/// Turns enemy deaths into blood or acid-blood pickups and resolves them when the player steps on
/// them. EnemyDeathEvent queues a spawn event for the enemy's cell, the spawn handlers place the
/// pickup, and the pickup handlers decide whether it is consumed. Plain blood heals through
/// PlayerDrinkBloodpoolEvent, while acid blood triggers a corrosion attempt.
/// </summary>
public class BloodPickupHandler : GameEventHandler {
	public BloodPickupHandler() {
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(AcidBloodSpawnEvent));
		typeList.Add(typeof(AcidBloodPickupEvent));
		typeList.Add(typeof(BloodSpawnEvent));
		typeList.Add(typeof(BloodPickupEvent));
		typeList.Add (typeof(PlayerDrinkBloodpoolEvent));
	}
	
	public virtual  void ProcessGameEvent(BloodPickupEvent _event)
	{
		// Blood stays on the floor unless the player has SanguineEffect and is below full health.
		if (GameManager.player.Effects.CheckEffect (typeof(SanguineEffect)) && GameManager.player.Health < GameManager.player.HealthMax) {
			EventManager.AddEvent(new PlayerDrinkBloodpoolEvent(GameManager.player));
			EventManager.AddEvent(new AudioPickupEvent(0.0f));
			_event.item.Kill();
			GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
		}
	}
	public virtual  void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
	{
		if (GameManager.player.Effects.CheckEffect (typeof(SanguineEffect))) {
			SanguineEffect effect = (SanguineEffect)_event.player.Effects.GetEffectInstance(typeof(SanguineEffect));
			// The heal is HealthMax times bloodPercent, truncated: HealthMax 40 with bloodPercent
			// 0.25 gives 10.
			EventManager.AddEvent (new PlayerHealthEvent (_event.player, (int)(_event.player.HealthMax*effect.bloodPercent)));
		}
	}
	public virtual  void ProcessGameEvent(AcidBloodPickupEvent _event)
	{
		// A corrosion-immune player leaves acid blood in place; otherwise it is consumed.
		if (!GameManager.player.Effects.CheckEffect (typeof(ImmuneCorrosionEffect))) {
			    _event.item.Kill();
				GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
				EventManager.AddEvent(new PlayerTryCorrosionEvent(GameManager.player, null)); 
		}
	}
	public virtual  void ProcessGameEvent(BloodSpawnEvent _event)
	{
		BloodPickup pickup = new BloodPickup();
		pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}
	public virtual  void ProcessGameEvent(AcidBloodSpawnEvent _event)
	{
		AcidBloodPickup pickup = new AcidBloodPickup();
		pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}
	public virtual  void ProcessGameEvent(EnemyDeathEvent _event){
		// Bloodless enemies leave nothing, and corrosive ones leave acid blood instead of blood.
		if (_event.enemy.Effects.CheckEffect (typeof(BloodlessEffect))) {
			return;
		}
		if (_event.enemy.Effects.CheckEffect (typeof(CorrosiveEffect))) {
				EventManager.AddEvent(new AcidBloodSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
		}
		else{
			EventManager.AddEvent(new BloodSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
		}

	}
}
