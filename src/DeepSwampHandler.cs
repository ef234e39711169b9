/*
 * Runs the swamp ford and the naga prince fight. Spawning NagaPrinceBoss01 strips its revive,
 * records the ford cell in bridge and makes that cell Flyable only. DeepSwampEvent offers a yes/no
 * panel whose yes button raises DeepSwampTravelEvent, which moves the player along the line from
 * their cell through the recorded ford. Damage or knockback on the prince in the main dungeon goes
 * through BossReact, which swaps in the second form once. bridge must be set by the spawn handler
 * before travel reads it.
 */
using UnityEngine;
using System.Collections.Generic;

public class DeepSwampHandler : GameEventHandler {
	/// <summary>
	/// Ford cell from the last NagaPrinceBoss01 spawn; read by DeepSwampTravelEvent.
	/// </summary>
	private GridPos bridge;
	private GridLevel grid;
	/// <summary>
	/// Set after the first form swap, so BossReact fires only once per handler.
	/// </summary>
	private bool bossHit = false;
	
	public DeepSwampHandler() : base(5) {
		
		typeList.Add(typeof(DeepSwampEvent));
		typeList.Add(typeof(DeepSwampTravelEvent));	
		
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerDealSpellDamageEvent));
		typeList.Add(typeof(EnemyKnockBackEvent));	
		typeList.Add(typeof(EnemySpawnEvent));
	}
	
	public virtual void BossReact(EnemyBase _boss)
	{
		// Strictly below half: with HealthMax 40 the swap happens at Health 19 or less, never at
		// 20.
		if (bossHit == false && _boss.Health < _boss.HealthMax / 2)
		{
			// replace this one with 2nd form
			EventManager.AddEvent( new EnemyQuietRemoveEvent(_boss) );
			EventManager.AddEvent( new EnemySpawnEvent(typeof(NagaCommanderBoss), 10, _boss.ParentLevel, new GridPos(_boss.GridPosX, _boss.GridPosY) ));
            EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_PrinceRun01")));
            EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_PrinceRun02")));
            EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_PrinceRun03")));
            EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_PrinceRun04")));
			EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));
			EventManager.AddEvent(new PlayerTryManaBurnEvent(GameManager.player, null));
			EventManager.AddEvent(new RevealEvent(_boss.ParentLevel, _boss.GridPosX, _boss.GridPosY));
			
			for (int i = 0; i < 5; i++)
			{
				EventManager.AddEvent(new PlayerWeakenEvent(GameManager.player));
			}
			
			bossHit = true;
		}
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(NagaPrinceBoss01))
		{
			// The enemy is read back from the grid at the event's cell, so it must already be
			// placed when this runs.
			EnemyBase newEnemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
			newEnemy.Effects.RemoveEffect(typeof(ReviveEffect));

			// find the top block
	        for (int x = 0; x < GameManager.gridManager.CurrentGrid.xBlocks; x++)
	        {
	            for (int y = 0; y < GameManager.gridManager.CurrentGrid.yBlocks; y++)
	            {
					// The ford: a cell both Flyable and Passable, found as DeepSwampDungeon finds its
					// anchor; the last match in x-then-y order wins.
					if ( (((int)(GameManager.gridManager.CurrentGrid.GetGridFlags(new GridPos(x,y))) & (int)GridFlags.Flyable )) > 0 && (((int)(GameManager.gridManager.CurrentGrid.GetGridFlags(new GridPos(x,y))) & (int)GridFlags.Passable )) > 0)
					{
						bridge = new GridPos(x,y);
					}
				}
			}
			
			// Overwrites the ford's flags with Flyable alone, so the cell found above stops being
			// Passable.
			GameManager.gridManager.CurrentGrid.SetGridFlags(bridge, GridFlags.Flyable );
		}
	}
	
	public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(NagaPrinceBoss01) )
			BossReact(_event.enemy);
	}
	
	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(NagaPrinceBoss01) )
			BossReact(_event.enemy);
	}
	
	public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(NagaPrinceBoss01) )
			BossReact(_event.enemy);
	}
	
	public virtual void ProcessGameEvent(DeepSwampEvent _event)
	{
		List<ButtonBase> buttonsToAdd = new List<ButtonBase>();
		
		TextButton button1 = TextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_No") );
		buttonsToAdd.Add(button1);
		
		TextButton button2 = TextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_Yes") );
		// Only the yes button carries an event; no event is attached to the no button here.
		button2.AddEvent(MouseEventType.mouseRelease, typeof(DeepSwampTravelEvent) );
		buttonsToAdd.Add(button2);

		// A throwaway Warlock supplies the panel portrait.
		EnemyBase test = new Warlock(5);
		SpriteBase portrait = test.GetSprite(1,1);
		string textTitle = TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp");
		ChoicePanel cpAura = ChoicePanel.CreateNew(textTitle, buttonsToAdd, portrait, ImageAlign.left);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(cpAura) );
	}
	
	public virtual void ProcessGameEvent(DeepSwampTravelEvent _event)
	{
		// Offset from player to ford; the first candidate, player plus offset, is the ford itself.
		// E.g. player (2,5) and ford (4,5) give offset (2,0), so it tries (4,5), (6,5), (8,5)...
		// until a clear cell or the grid edge.
		int deltaX = bridge.x - GameManager.player.GridPosX;
		int deltaY = bridge.y - GameManager.player.GridPosY;
		
		int tempX = GameManager.player.GridPosX + deltaX;
		int tempY = GameManager.player.GridPosY + deltaY;
		
		int destX = -1;
		int destY = -1;
		
		while ( GameManager.gridManager.CurrentGrid.InBounds(tempX, tempY))
		{
			if (GameManager.gridManager.CurrentGrid.IsClear(tempX, tempY) )
			{
				destX = tempX;
				destY = tempY;
				break;
			}
			
			tempX = tempX + deltaX;
			tempY = tempY + deltaY;
		}
		
		if (destX > -1)
		{
			EventManager.AddEvent(new MoveEvent(destX, destY) );
		}
		else
		{
			// No clear cell on the line: step back from the first out-of-bounds position to the
			// last in-bounds one and take a nearby clear cell there.
			GridPos test = GameManager.gridManager.CurrentGrid.GetRandomNearbyClearGridPos(new GridPos(tempX - deltaX, tempY - deltaY), true);
			EventManager.AddEvent(new MoveEvent(test.x, test.y) );
		}
	}
}
