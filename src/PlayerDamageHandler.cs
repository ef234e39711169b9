public class PlayerDamageHandler : GameEventHandler
{
	public PlayerDamageHandler()
	{
		typeList.Add(typeof(EnemyDealKnockBackEvent));
        typeList.Add(typeof(PlayerNonCombatDamageEvent));
        typeList.Add(typeof(PlayerDodgeEvent));
		typeList.Add(typeof(WallRemoveEvent));
		typeList.Add(typeof(PlayerBerserkTriggerEvent));
		
		simulatedTypeList.Add(typeof(PlayerNonCombatDamageEvent));
    }

    public virtual void ProcessGameEvent(EnemyDealKnockBackEvent _event)
    {
        // The knock direction points from the enemy to the player, clamped to one cell on each
        // axis.
        int knockX = _event.player.GridPosX - _event.enemy.GridPosX;
        int knockY = _event.player.GridPosY - _event.enemy.GridPosY;

        //Make sure it's only 1 unit in any direction
        if (knockX > 1) knockX = 1; else if (knockX < -1) knockX = -1;
        if (knockY > 1) knockY = 1; else if (knockY < -1) knockY = -1;

        //Calculate the destination
        int destX = _event.player.GridPosX + knockX;
        int destY = _event.player.GridPosY + knockY;

        //Find the level
        GridLevel level = GameManager.gridManager.CurrentGrid;

        //Trigger an 'animation' for the player getting knocked off-balance
        EventManager.AddEvent(new AnimKnockBackEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), .01f));

        //Don't do any special checks if the location it's going to isn't in the map.
        if (!level.InBounds(new GridPos(destX, destY)))
            return;

        //if hit a wall
        if ((level.GetGridFlags(new GridPos(destX, destY)) & GridFlags.Occupied) > 0)
        {
            //break the wall and move the player into its place
            EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, new GridPos(destX, destY)));

            //Trigger a more exaggerated animation that can feature the wall in some way
            EventManager.AddEvent(new AnimRetreatEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(destX, destY), .35f));

            //Player takes damage
			if(_event.player.Health > 0)
                _event.player.TakeNonLethalDamage(_event.enemy.CalcDamage(_event.player, _event.knockDamage));
			
			//Player moves
            EventManager.AddEvent(new MoveEvent(destX, destY));
        }

        //if they hit an enemy
        else if (level.IsEnemy(destX, destY))
        {
            EnemyBase enemy = level.GetEnemy(destX, destY);

            //player also takes damage
			if(_event.player.Health > 0)
				_event.player.TakeNonLethalDamage(_event.enemy.CalcDamage(_event.player, _event.knockDamage/2));
			
			//also deals good damage back (not as much as the person doing the knockback causes, but still decent)
			enemy.TakeNonLethalDamage(_event.player.CalcDamage(_event.enemy, _event.knockDamage/2));
			
			//and little else happens, just mouse over the knocking enemy's location again
			EventManager.AddEvent(new MouseOverGridEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
        }

        //and if they can move, this is the easiest situation to deal with-
        else if ((level.GetGridFlags(new GridPos(destX, destY)) & GridFlags.Passable) > 0)
        {
            //move them back, just move them back to where they're trying to get to - no damage
            EventManager.AddEvent(new AnimRetreatEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(destX, destY), .35f));
            EventManager.AddEvent(new MoveEvent(destX, destY));
        }
    }
	
	public virtual void ProcessGameEvent(WallRemoveEvent _event)
	{
		// A wall broken while in stone form arms Might, with only one Might handler at a time.
		GameEventHandler mightHandler = EventManager.GetHandlerByType(typeof(MightHandler));
		
		if(mightHandler == null)
		{
			if(GameManager.player.Effects.CheckEffect(typeof(StoneFormEffect)))
			{
				EventManager.AddHandler(new MightHandler());
				EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), .01f));
			}
		}
	}

    public virtual void ProcessGameEvent(PlayerNonCombatDamageEvent _event)
    {
        int damage = _event.damage;

        if (_event.otherDamage)
        {
            // The extra damage depends on the base damage and is added to it.
            damage += _event.player.CheckAdditionalDamage(damage);
        }

        _event.player.TakeDamage(damage);
    }

    public virtual void ProcessGameEvent(PlayerDodgeEvent _event)
    {
        EventManager.AddEvent(new AnimDodgeEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.001f));
        EventManager.AddEvent(new AudioDodgeEvent(0));
    }

	public virtual void ProcessGameEvent(PlayerBerserkTriggerEvent _event)
    {
        // Each trigger adds another +100%; nothing here takes it away.
        _event.player.BonusDamagePercentage += 100;
        _event.player.Effects.AddEffect(typeof(BerserkerEnragedEffect));
		
		EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), .01f));
    	EventManager.AddEvent(new RefreshMouseOverGridEvent());
	}

    /// <summary>
    /// Reduces only the predicted health, never below 0.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(PlayerNonCombatDamageEvent _event)
    {
        int damage = _event.damage;

        if (_event.otherDamage)
        {
            damage += _event.player.CheckAdditionalDamage(damage);
        }

        _event.finalPlayerHealth -= damage;

        if (_event.finalPlayerHealth < 0)
            _event.finalPlayerHealth = 0;
    }
}
