/*
 * Regenerates player health on reveals and hands control to a poisoned handler when the player is
 * poisoned. The health gain is round(Level × HealthRegen) plus HealthRegenBonus; Mathf.Round sends
 * halves to the even number, so level 5 at 0.5 gives 2.5 → 2, plus the bonus.
 */
using UnityEngine;

public class PlayerHealthRegenHandler : GameEventHandler
{
  public PlayerHealthRegenHandler()
  {
    this.typeList.Add(typeof (RevealEvent));
    this.typeList.Add(typeof (PlayerPoisonedEvent));
  }

  public virtual void ProcessGameEvent(RevealEvent _event)
  {
    PlayerObject player = PlayerObject.GetPlayer();
    if (player.Health >= player.HealthMax || !_event.regenPlayer)
      return;
    EventManager.AddEvent((GameEvent) new PlayerHealthEvent(player, (int) Mathf.Round((float) (player.Level * player.HealthRegen)) + player.HealthRegenBonus));
    if ((double) player.HealthRegen <= 0.0)
      return;
    // The animation shows at least one unit; otherwise the count is HealthRegen truncated to int.
    EventManager.AddEvent((GameEvent) new AnimHealthRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.xGridPos, _event.yGridPos), (int) Mathf.Max(1f, (float) player.HealthRegen), 0.1f));
  }

  public virtual void ProcessGameEvent(PlayerPoisonedEvent _event)
  {
    EventManager.AddEvent((GameEvent) new AnimPoisonEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.0f));
    EventManager.AddHandler(new PlayerPoisonedRegenHandler((PlayerHealthRegenHandler) this));
  }
}
