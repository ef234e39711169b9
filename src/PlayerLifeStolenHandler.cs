using UnityEngine;

// include in effect holder
public class PlayerLifeStolenHandler : GameEventHandler {
    /// <summary>
    /// Runs after reveal handling with this priority, so the drain is queued at the end behind
    /// other reveal effects.
    /// </summary>
    public PlayerLifeStolenHandler() : base(1000) {
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(PlayerLifeStolenEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event) {
        if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos)) {

            EnemyBase _enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos);
            if (_enemy.Effects.CheckEffect(typeof(LifeStealEffect)) && _enemy.HasAdjacentPlayer()) {
                // The drain only triggers when the revealed enemy already stands next to the
                // player.
                EventManager.AddEventAtEndOfQueue(new PlayerLifeStolenEvent(GameManager.player, _enemy));
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerLifeStolenEvent _event) {
        int damage;
        LifeStealEffect _effect = (LifeStealEffect)_event.enemy.Effects.GetEffectInstance(typeof(LifeStealEffect));
        // The player is always left with at least one health; health 11 with ratio 0.5 drains 5.
        damage = _event.player.Health - 1;
        if (damage > 0) {
            damage = (int)Mathf.Floor((float)damage * _effect.lifeStealRatio);
        }
        if (damage > 0) {
            // The enemy heals by the same amount the player loses, with no cap at its maximum
            // health.
            _event.enemy.Health += damage;
            _event.player.TakeDamage(damage);
            _event.enemy.SetMiniHealthBar();
            // The particles fly from the player toward the enemy, along the grid offset between
            // them.
            Vector3 _distance = new Vector3((float)(_event.enemy.GridPosX - _event.player.GridPosX), (float)(_event.enemy.GridPosY - _event.player.GridPosY), 0f);
			Color _red = new Color (1.0f, 0.0f, 0.0f);
			EventManager.AddEvent (new AudioLifestealEvent (0.0f, true));
            AnimParticles _particles = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 
				0.2f,  // radius from center when spawned
				0.2f,  // half the width/height of the particle square
				0f,   // initial speed for particles
				0.9f,   // alpha value, between 0 and 1, for start of animation
				1.5f,   // delta for alpha as animation progresses
				0.5f,   // fade down as animation ends, takes 1/x seconds to fade out
				50, 
				new Color[] { _red, _red, _red, _red,_red }, 
				true, 
				_distance, 
				new Vector3(0.1f, 0.1f, 0f), 
				new Vector3(0f, 0f, 0f), 
				new Vector3(0f, 0f, 0f), 
				true, 
				ParticleShaderEnum.alpha_blended, 
				true);

			// The z value of -5 places the particles in front of the grid; the grid offset turns
			// grid cells into world space.
			_particles.transform.position = new Vector3(
				(float)_event.player.GridPosX + 0.5f,
				(float)_event.player.GridPosY + 0.5f, 
				-5f)
				+ (GameManager.gridManager.CurrentGrid).transform.position;
            _particles.Play(0.01f, true);
        }
    }

}
