/*
 * Defines the plant enemies, each built on PlantBase and given a name, a sprite number, an
 * optional hue shift, an optional drop item and an effect set. Every plant here carries
 * NoExperienceEffect, so SetupGraphic gives none of them a level indicator. The three acid plants
 * share one sprite and effect set and differ only in hue and dropped item.
 */
using UnityEngine;

public class AcidHornPlant : PlantBase
{
	public AcidHornPlant( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_AcidPlant" );
		spriteNumber = 5128;
		hueShift = 0.5f;
		
		// The horn variant also adds a hue shift of 0.5, unlike the plain acid plant.
		dropItem = new WarlordGoatHornItem();
		
		effects.AddEffect( typeof( FirstStrikeEffect ) );
		Effects.AddEffect( typeof( CorrosiveEffect ) );
		Effects.AddEffect( typeof( NoExperienceEffect ) );
	}
}

public class AcidPlant : PlantBase
{
	public AcidPlant( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_AcidPlant" );
		spriteNumber = 5128;
		
		
		effects.AddEffect( typeof( FirstStrikeEffect ) );
		Effects.AddEffect( typeof( CorrosiveEffect ) );
		Effects.AddEffect( typeof( NoExperienceEffect ) );
	}
}

public class AcidSpoonPlant : PlantBase
{
	public AcidSpoonPlant( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_AcidPlant" );
		spriteNumber = 5128;
		dropItem = new SpoonItem();
		
		effects.AddEffect( typeof( FirstStrikeEffect ) );
		Effects.AddEffect( typeof( CorrosiveEffect ) );
		Effects.AddEffect( typeof( NoExperienceEffect ) );
	}
}

public class BarbPlant : PlantBase
{
	public BarbPlant( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_BarbPlant" );
		spriteNumber = 5131;
		
		effects.AddEffect( typeof( NoExperienceEffect ));
		effects.AddEffect( typeof( BloodlessEffect ) );
		effects.AddEffect( typeof( FirstStrikeEffect ) );
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// A fixed 999 replaces the computed damage, so toughness has no effect on it.
		Damage = 999;
	}
	
}

public class ErodePlant : PlantBase
{
	public ErodePlant( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_ErodePlant" );
		spriteNumber = 5127;
		
		hueShift = 0.44f;
		
		Effects.AddEffect( typeof( NoExperienceEffect ) );
		Effects.AddEffect( typeof( BloodlessEffect ) );
		Effects.AddEffect( typeof( CurseStrikeEffect ) );
		// Starting slowed means each hit TakeDamage processes while the effect remains queues an
		// EnemyRemoveSlowEvent.
		Effects.AddEffect( typeof( SlowedEffect ) );
		
	}
}

public class ManaBurnHornPlant : PlantBase
{
	public ManaBurnHornPlant( int _level ) : base( _level )
	{
		
		//Horn
		dropItem = new WarlordGoatHornItem();
		
		name = textManager.GetText( "EnemyName_ManaBurnPlant" );
		spriteNumber = 5130;
		hueShift = 0.5f;
		// Both resistance arguments are 100, against 25 or 50 for the other enemies.
		Effects.AddEffectInstance( typeof( MagicResistEffect ), new MagicResistEffect( Effects, 100f, 100 ));
		
		Effects.AddEffect( typeof( ManaBurnStrikeEffect ) );
		effects.AddEffect( typeof( NoExperienceEffect ));
		effects.AddEffect( typeof( BloodlessEffect ) );
		effects.AddEffect( typeof( FirstStrikeEffect ) );
	}
}
