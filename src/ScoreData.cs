/*
 * Value record of one run's results for scoring: bosses, victory, survival and insurance flags,
 * accolades, kills grouped under an int key, and totals such as play time, damage, XP, steps and
 * gold spent. Its list and dictionary fields are null in a default instance, so they must be
 * assigned before use.
 */
using System.Collections.Generic;
using System;

public struct ScoreData{
	public	List<Type> 							bossList;
	public 	bool								victory;
	public 	bool								survival;
	public 	bool								insurance;
	public 	List<AccoladeBase> 					accolades;
	public	Dictionary<int, List<EnemyBase>> 	monsterKills;
	public 	int 								playTime;
	public 	int 								totalDamageDealt;
	public 	int 								totalDamageTaken;
	public 	int 								totalXP;
	public	int 								bonusXP;
	public 	int 								numSteps;
	public 	int	 								numAttacks;
	public 	int 								numManaSpend;
	public 	int 								healthRegen;
	public 	int 								manaRegen;
	public 	int 								wastedTiles;
	public 	int									conversionPoints;
	public 	int									bossDmgPercent;
	public 	int									numLevelUps;
	public 	int									pietyGained;
	public 	int									goldSpent;
	public	int									itemsUsed;
}
