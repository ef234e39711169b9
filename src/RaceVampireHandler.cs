using UnityEngine;

/// <summary>
/// Gives the player life steal on each bonus conversion. Health regeneration shrinks as the player
/// levels. Taking damage exhausts the player.
/// </summary>
public class RaceVampireHandler : GameEventHandler {
	public RaceVampireHandler():base(5) {
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(RecordPlayerTakeDamageEvent));
	}

	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event) {		
		_event.player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(_event.player.Effects, 1));
	}

	public virtual void ProcessGameEvent(LevelUpEvent _event) {
		// Float division, so regeneration falls with level: 1.0 at level 1, 0.25 at level 4.
		_event.player.HealthRegen=1.0f/(_event.player.Level);
	}

	public virtual void ProcessGameEvent(RecordPlayerTakeDamageEvent _event) {
		PlayerObject player = _event.player;
		// Exhaust is added only while the player is below max health, and never stacked.
		if(player.Health<player.HealthMax && !player.Effects.CheckEffect(typeof(ExhaustEffect))) {
			player.Effects.AddEffect(typeof(ExhaustEffect));
		}
	}
}
