/*
 * Holds the player's stats, sprites and grid position, and computes the damage the player deals
 * and takes. SetupPlayer must run first: it creates the effect manager and inventory, sets default
 * stats, registers the game's event handlers, and builds the mini health bar and level indicator.
 * Many setters queue a UI event on EventManager before storing the new value, so the event is
 * built while the field still holds the old value. Damage flows from Damage and AdjustedBaseDamage
 * into CalcDamage, while TakeDamage and AddHealth change Health, toggle berserker state and
 * refresh the mini health bar.
 */
using UnityEngine;

public class PlayerObject : DDGameObject 
{

	private int health;
	private int healthMax;
	private int healthBonus;
	private int mana;
	private int manaMax;
	private int manaRegen;
	private int healthRegenBonus;
	private float healthRegen;
	private int stoneSkinValue;
	private int maxResistance;
	private int level;
	private int experience;
	private int expNextLevel;
	private int totalExperience;
	private int piety;
	private int pietyMax;
	
	private int gridPosX;
	private int gridPosY;
	
	private int baseDamage;
	private int bonusDamagePercentage;
	private int onceOffBonusDamagePercentage; 
	private int finalDamageModifier;
	
	/// <summary>
	/// Running count of completed conversions; AddConversionAmount increments it and sends it with
	/// each PlayerConvertBonusEvent.
	/// </summary>
	private int conversions;
	private int conversionAmount;
	private int conversionThreshold;
	
	private int gold;
	private int goldMax;

	private int manaCostModifier;
	
	private DamageTypeEnum damageType;
	
	private SpriteBase healthBar;
	private SpriteBase healthBarBack;
	
	private SpriteBase levelIndicator;

	private GridFlags successPathFlags = GridFlags.Passable;
	/// <summary>
	/// Width of both mini health bar sprites; SetupMiniHealthbar also uses it to place them at x =
	/// 1 - 0.06 = 0.94.
	/// </summary>
	private float miniHealthBarWidth = 0.06f;
	
	protected PlayerRace playerRace;
	protected PlayerClass playerClass;
	
	protected string playerName;
	
	protected Inventory inventory;
	
	protected SpriteBase playerSprite;
	
	protected EffectManager effectManager;
	
	public PlayerObject()
	{
	}
		
	public int Gold
	{
		get{ return gold;}	
		set{ gold = value;}
	}

	public int GoldMax
	{
		get{ return goldMax;}	
		set{ goldMax = value;}
	}
	
	public int StoneSkinValue
	{
		get{ return stoneSkinValue;}
		set{ stoneSkinValue = value; }
	}
	
	public int MaxResistance
	{
		get{ return maxResistance;}
		set{ maxResistance = value; }
	}
	
	public int HealthRegenBonus
	{
		get{ return healthRegenBonus;}
		set{ healthRegenBonus = value; }
	}
	
	public float HealthRegen
	{
		get{return healthRegen;}
		set{ healthRegen = value;}
	}
	
	public int ManaRegen
	{
		get{ return manaRegen;}
		set{ manaRegen = value;}
	}
	
	/// <summary>
	/// Negative values are clamped to 0 before the event is queued, so the event carries the old
	/// health and the clamped new value.
	/// </summary>
	public int Health
	{
		get{ return health; }
		set{ 
			if(value < 0)
			{
				value = 0;
			}
			EventManager.AddEvent(new UIUpdatePlayerHealthEvent(this,health,value));
			health = value; 
		}
	}
	
	/// <summary>
	/// Queues an event with the unchanged health as both old and new value, then stores the maximum
	/// with a floor of 1, which keeps the ratio in SetMiniHealthBar finite.
	/// </summary>
	public int HealthMax
	{
		get{ return healthMax; }
		set{ 
			EventManager.AddEvent(new UIUpdatePlayerHealthEvent(this,health,health));
			healthMax = value;
			
			if(healthMax < 1)
			{
				healthMax = 1;
			}
		}
	}
	
	public int HealthBonus
	{
		get{ return healthBonus; }	
		set{ healthBonus = value; }
	}
	
	/// <summary>
	/// Unlike Health, no lower bound is applied, so SpendMana with a cost above current mana leaves
	/// a negative value.
	/// </summary>
	public int Mana
	{
		get{ return mana;}
		set{ EventManager.AddEvent(new UIUpdatePlayerManaEvent(this,mana,value));
		mana = value; }
	}
	
	/// <summary>
	/// Stored with a floor of 0, after the event has been queued with the current mana.
	/// </summary>
	public int ManaMax
	{
		get{ return manaMax;}
		set{ EventManager.AddEvent(new UIUpdatePlayerManaEvent(this,mana,mana)); manaMax = value;
			if(manaMax < 0)
			{
				manaMax = 0;
			}
		}
	}
	
	public int ManaCostModifier
	{
		get{ return manaCostModifier; }
		set{ manaCostModifier = value;}
	}
	
	public int Piety
	{
		get{ return piety; }
		set{ piety = value;}
	}
	
	public int PietyMax
	{
		get{ return pietyMax;}
		set{ pietyMax = value;}
	}
	
	public int GridPosX
	{
		get{ return gridPosX;}
	}
	
	public int GridPosY
	{
		get{ return gridPosY;}
	}
	
	/// <summary>
	/// Bonus percentage applies to the adjusted base and is floored before the flat modifier is
	/// added; e.g. base 5 with 30% gives 5 + floor(1.5) + 0 = 6. A negative total is reported as 0.
	/// </summary>
	public float Damage
	{
		get{ float damage = (AdjustedBaseDamage + Mathf.Floor(AdjustedBaseDamage * (bonusDamagePercentage / 100f)) + finalDamageModifier);
			if(damage < 0)
			{
				damage = 0;
			} 
			return damage; 
		} 
	}
	
	public int BaseDamage
	{
		get{return baseDamage;}
		set{ EventManager.AddEvent( new UIPlayerDamageEvent(this) ); baseDamage = value;}
	}
	
	/// <summary>
	/// Only a WeakenedEffect changes the base, and then the result is floored at 1; e.g. base 5
	/// weakened by 7 gives 1. Without the effect a base of 0 stays 0.
	/// </summary>
	public int AdjustedBaseDamage
	{
		get{
			int returnAmount = this.baseDamage;
			if(Effects.CheckEffect(typeof(WeakenedEffect)))
			{
				WeakenedEffect weakenedEffect = (WeakenedEffect)Effects.GetEffectInstance(typeof(WeakenedEffect));
				returnAmount -= (int)weakenedEffect.weakenAmount;
				if(returnAmount < 1)
				{
					returnAmount = 1;
				}
			}
			return returnAmount;
		}
	}
	
	public int BonusDamagePercentage
	{
		get{return bonusDamagePercentage;}
		set{ EventManager.AddEvent( new UIPlayerDamageEvent(this) ); bonusDamagePercentage = value;}
	}
	
	public DamageTypeEnum DamageType
	{
		get{return damageType;}
		set{ damageType = value;}
	}
	
	/// <summary>
	/// The setter destroys and rebuilds the level indicator, so levelIndicator must already exist;
	/// SetupStats writes the level field directly, and that runs before SetupLevelIndicator.
	/// </summary>
	public int Level
	{
		get{ return level;}
		set{ level = value;
			levelIndicator.Destroy();
			SetupLevelIndicator();
		}
	}
	
	public EffectManager Effects
	{
		get{ return effectManager;}
	}
	
	public int Experience
	{
		get{ return experience;}
		set{ EventManager.AddEvent(new UIPlayerXPEvent(experience,value)); experience = value;}
	}
	
	public int ExpNextLevel
	{
		get{ return expNextLevel;}
		set{ expNextLevel = value;}
	}
	
	public int TotalExperience
	{
		get{return totalExperience;}
		set{totalExperience = value;}
	}
	
	public PlayerRace Race
	{
		get{ return playerRace;}
		set{ playerRace = value;}
	}
	
	public PlayerClass Class
	{
		get{ return playerClass;}
		set{ playerClass = value;}
	}
	
	public string PlayerName
	{
		get{ return playerName; }
		set{ playerName = value; }
	}
	
	public Inventory Inventory
	{
		get{ return inventory; }
		set{ inventory = value;}
	}
	
	public int ConversionAmount
	{
		get{ return conversionAmount;}
	}
	
	/// <summary>
	/// Calling AddConversionAmount(0) makes a lowered threshold convert any stored amount
	/// immediately and refreshes the conversion UI.
	/// </summary>
	public int ConversionThreshold
	{
		get{ return conversionThreshold;}
		set{ conversionThreshold = value; AddConversionAmount(0);}
	}
	
	public GridFlags SuccessPathFlags
	{
		get{ return successPathFlags;}
	}
	
	public override void Awake ()
	{
		this.SetupDDGameObject();
	}
	
	public void SetupPlayer(PlayerRace _race, PlayerClass _class)
	{
		playerRace = _race;
		playerClass = _class;
		
		playerName = TextManager.getTextManager().GetCharacterName(_class, _race);
		
		// Created before the setup calls below so that Effects is non-null while they run.
		effectManager = new EffectManager(Affects.Player);
		
		// Inventory comes before SetupStats, whose preparations generate inventory; stats come
		// before the health bar and level indicator, which read Health and Level.
		SetupInventory();
		SetupStats();
		SetupHandlers();
		SetupMiniHealthbar();
		SetupLevelIndicator();
		
		playerSprite = playerClass.GetSprite();
		playerSprite.transform.localPosition = new Vector3(0f,0f,0f);
		playerSprite.Visible =  true;
		this.AddChild ( playerSprite );
		string info = playerRace.Name + "|" + playerClass.Name + "|" + InfoCarrier.GetInfoCarrier().DungeonName;
		EventManager.AddEvent ( new SaveStatEvent ( "RunStart", info ) );
		info = string.Empty;
		// Joins the preparation type names with "|"; the empty check keeps a separator off the
		// front, and no preparations gives an empty string.
		foreach ( BuildingSlot preparation in InfoCarrier.GetInfoCarrier ().Preparations ) {
			if ( info != string.Empty ) {
				info += "|";
			}
			info += preparation.GetType ().ToString ();
		}
		EventManager.AddEvent ( new SaveStatEvent ( "Preparations", info ) );
	}
	
	/// <summary>
	/// Defaults are written first, then the race and then the class may override them, so the class
	/// wins where both set the same stat. Health, HealthMax, ManaMax and Mana go through their
	/// setters and queue UI events; the rest write fields directly.
	/// </summary>
	protected virtual void SetupStats()
	{
		this.Health 			= 10;
		this.HealthMax 			= 10;
		this.HealthBonus 		= 0;
		this.HealthRegen		= 1f;
		this.HealthRegenBonus 	= 0;
		this.ManaMax 			= 10;
		this.Mana 				= 10;
		this.ManaRegen			= 1;
		
		this.maxResistance = 65;
		
		this.piety = 0;
		this.pietyMax = 100;
		this.level = 1;
		
		this.baseDamage = 5;
		this.bonusDamagePercentage = 0;
		this.finalDamageModifier = 0;
		this.damageType = DamageTypeEnum.Physical;
		
		this.expNextLevel = 5;	
		this.experience = 0;
		this.totalExperience = 0;
		
		this.conversions = 0;
		this.conversionAmount = 0;
		this.conversionThreshold = 100;
		this.manaCostModifier = 0;
		
		this.gold = 0;
		this.goldMax = 100;
		
		if(playerRace != null )
		{
			playerRace.SetupStats(this);
		}
		
		if(playerClass != null)
		{
			playerClass.SetupStats(this);
		}
		
		foreach(BuildingSlot preparation in InfoCarrier.GetInfoCarrier ().Preparations ) {
			preparation.InventoryGeneration ();
		}
	}
	
	protected virtual void SetupInventory()
	{
		inventory = new Inventory(this);
	}
	
	/// <summary>
	/// Registers a fixed set of handlers, then lets race and class add their own; both may be null
	/// here.
	/// </summary>
	protected virtual void SetupHandlers()
	{
		EventManager.AddHandler( new SystemHandler() );
		EventManager.AddHandler( new PlayerRegenHandler() );
		EventManager.AddHandler ( new PlayerHealthRegenHandler() );
		EventManager.AddHandler( new PlayerManaRegenHandler () );
		EventManager.AddHandler ( new PlayerCorrosionHandler () );
		EventManager.AddHandler ( new PlayerCurseHandler () );
		EventManager.AddHandler( new AttackHandler() ); 
		EventManager.AddHandler( new AnimationHandler() );
		EventManager.AddHandler ( new SoundHandler () );
		EventManager.AddHandler ( new ClickHandler () );
		EventManager.AddHandler( new MovementHandler( this ) );
		EventManager.AddHandler ( new RevealHandler () );
		EventManager.AddHandler( new EnemyDamageHandler () ) ;
		EventManager.AddHandler ( new EnemyBossHandler () );
		EventManager.AddHandler ( new ExperienceHandler () );
		EventManager.AddHandler ( new PlayerDamageHandler() );
		EventManager.AddHandler ( new PlayerDeathHandler () );
		EventManager.AddHandler ( new InventoryHandler () );
		EventManager.AddHandler ( new InventoryTryUseItemHandler () );
		EventManager.AddHandler ( new HealthPotionHandler () );
		EventManager.AddHandler ( new ManaPotionHandler () );
		EventManager.AddHandler ( new ItemConversionHandler ( this ) );
		EventManager.AddHandler ( new GoldHandler () );
		EventManager.AddHandler ( new SpendManaHandler () );
		EventManager.AddHandler ( new GlyphCastHandler () );
		EventManager.AddHandler ( new BurnDamageHandler () );
		EventManager.AddHandler ( new PlayerDeathGazeHandler () );
		EventManager.AddHandler ( new PlayerPoisonedHandler () );
		EventManager.AddHandler ( new PlayerManaBurnedHandler () );
		EventManager.AddHandler ( new PlayerLifeStolenHandler () );
		EventManager.AddHandler ( new PlayerLifeStealHandler () );
		EventManager.AddHandler ( new PlayerKnockBackHandler() );
		EventManager.AddHandler ( new PlayerStoneSkinHandler () );
		
		if(playerRace != null)
		{
			playerRace.SetupHandlers(this);
		}
		if(playerClass != null )
		{
			playerClass.SetupHandlers(this);
		}
	}
	
	/// <summary>
	/// Two full-height blank sprites, green and red, at different depths; only the green one's
	/// height is later scaled by SetMiniHealthBar, while the red one keeps height 1.
	/// </summary>
	protected virtual void SetupMiniHealthbar()
	{
		healthBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		this.AddChild( healthBar );
		healthBar.renderer.material.color = Color.green;
		healthBar.Height = 1;
		healthBar.Width = miniHealthBarWidth;
		healthBar.transform.localPosition = new Vector3(1f - miniHealthBarWidth, 0f, -0.4f);
				
		healthBarBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		this.AddChild( healthBarBack );
		healthBarBack.renderer.material.color = Color.red;
		healthBarBack.Height = 1;
		healthBarBack.Width = miniHealthBarWidth;
		healthBarBack.transform.localPosition = new Vector3(1f - miniHealthBarWidth, 0f, -0.2f);
		
		SetMiniHealthBar();
	}
	
	public void SetupLevelIndicator()
	{
		// The sprite number is a fixed base plus Level - 1, so level 1 uses the base and each
		// level picks the next sprite.
		levelIndicator = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(7168 + Level - 1,0.5f,0.5f);
		this.AddChild(levelIndicator);
		levelIndicator.transform.localPosition = new Vector3(0f,0f,-0.3f);
	}
	
	public override void Update ()
	{
		
	}
	
	public static PlayerObject GetPlayer()
	{
		return GameManager.player;
	}
	
	public void SetPortrait(SpriteBase _portraitSprite)
	{
		effectManager.SetPortrait(_portraitSprite, false);
	}
	
	/// <summary>
	/// Stores the grid cell, places the object at that cell offset by the current grid's position
	/// with z of -1, then asks the path manager to regenerate its path with -1, -1.
	/// </summary>
	public void moveToGridPos(int _xGridPos, int _yGridPos)
	{
		gridPosX = _xGridPos;
		gridPosY = _yGridPos;

		transform.position = new Vector3(_xGridPos,_yGridPos,-1) + GameManager.gridManager.CurrentGrid.transform.position;
		GameManager.interfaceManager.pathManager.GeneratePath(-1,-1);
	}
	
	/// <summary>
	/// The passed damage is not used; the result is the CorrodedEffect stack count, or 0 without
	/// that effect.
	/// </summary>
	public int CheckAdditionalDamage(int _damage)
	{
		int additionalDamage  = 0;
		if(this.Effects.CheckEffect(typeof(CorrodedEffect)))
		{
			int effectCount = ((CorrodedEffect)this.Effects.GetEffectInstance(typeof(CorrodedEffect))).EffectCount;
			
			additionalDamage += effectCount;
		}
		
		return additionalDamage;
	}
	
	/// <summary>
	/// Returns zero or a negative amount to add to damage. damageReduction is still 0 when
	/// compared, so the stack count is capped at the damage itself; e.g. damage 3 with 5 stacks
	/// returns -3, and damage of 0 or less returns 0.
	/// </summary>
	public int CheckReducedDamage(int _damage)
	{
		int damageReduction = 0;
		if(this.Effects.CheckEffect(typeof(DamageReductionEffect)))
		{
			if ( _damage > 0 ) {
				int effectCount = ( (DamageReductionEffect)this.Effects.GetEffectInstance ( typeof ( DamageReductionEffect ) ) ).EffectCount;
				if ( effectCount > ( _damage + damageReduction ) ) {
					effectCount = ( _damage + damageReduction );
				}
				damageReduction -= effectCount;
			}
		}
		
		return damageReduction;
	}
	
	public int CalcDamage ( EnemyBase _enemy, int _customDamage )
	{
		return CalcDamage ( _enemy, _customDamage, false );
	}
	
	/// <summary>
	/// A custom damage of -1 marks a regular attack using the player's own stats; any other value
	/// is used as the raw damage. Race and class are dereferenced only on the -1 path.
	/// </summary>
	public int CalcDamage(EnemyBase _enemy, int _customDamage,bool _forcePhysicalDamage )
	{
		float dmg = 0;
		
		if ( _customDamage == -1 )
		{
			float specificBonus = playerClass.CalcSpecificDamageBonus ( this, _enemy );
			// The class bonus is added to the field for the Damage read and taken back straight
			// after, so it never persists and, going around the property, queues no UI event.
			bonusDamagePercentage += (int)specificBonus;
			dmg = Damage + playerRace.CalcDamage ( this, _enemy );
			dmg = Mathf.Floor( dmg  );
			bonusDamagePercentage -= (int)specificBonus;
		} 
		else
		{
			dmg = _customDamage;
		}
		
		// Magic damage uses the enemy's GetMagicResist unless physical damage is forced; otherwise
		// the enemy's PhysicalResistEffect applies, or none if it has no such effect.
		if ( Effects.CheckEffect(typeof(MagicDamageEffect)) && !_forcePhysicalDamage )
		{
			int magicResist = _enemy.GetMagicResist();
			dmg -= Mathf.Floor( dmg * ( magicResist / 100f ) );
		}
		else 
		{
			PhysicalResistEffect physicalResistEffect =
				(PhysicalResistEffect)_enemy.Effects.GetEffectInstance(typeof(PhysicalResistEffect));
		
			int physicalResistance = 0;
		
			if(physicalResistEffect != null)
			{
				physicalResistance = physicalResistEffect.resistancePercentage;
				// Pierce lowers physical resistance by 35 points, floored at 0, only on regular
				// attacks; e.g. 10 damage against 50% with pierce loses floor(10 * 0.15) = 1,
				// leaving 9.
				if (Effects.CheckEffect(typeof(PhysicalPierceEffect)) && _customDamage == -1)
				{
					physicalResistance -= 35;
				}
			
				if(physicalResistance < 0)
				{
					physicalResistance = 0;
				}
			}
			
			dmg -= Mathf.Floor( dmg * ( physicalResistance / 100f ) );
		}
		
		// Enemy-side bonus damage is added after resistance, so resistance never reduces it.
		dmg += _enemy.CheckAdditionalDamage((int)dmg);
		
		//Lets set burning separate, because it COULD come from several places
		if(_enemy.Effects.CheckEffect(typeof(BurningEffect)))
		{
			BurningEffect burningEffect = (BurningEffect)_enemy.Effects.GetEffectInstance(typeof(BurningEffect));
			
			int magicResistance = 0;
			
			MagicResistEffect magicResistEffect = (MagicResistEffect)_enemy.Effects.GetEffectInstance(typeof(MagicResistEffect));
			
			if(magicResistEffect != null)
			{
				magicResistance = magicResistEffect.resistancePercentage;
				
				if (Effects.CheckEffect(typeof(SpellPierceEffect)) && _customDamage == -1)
				{
					magicResistance = 0;
				}
				
				if(magicResistance < 0)
				{
					magicResistance = 0;
				}
			}
			
			// Burning stacks add separately, reduced only by the enemy's MagicResistEffect;
			// SpellPierce zeroes that resistance on regular attacks. E.g. 4 stacks against 50% add
			// 4 - 2 = 2.
			dmg += burningEffect.EffectCount - Mathf.Floor( burningEffect.EffectCount * ( magicResistance / 100f ) );
		}
		
		if(dmg < 0)
		{
			dmg = 0;
		} 
		// The result is clamped to 0 and to the enemy's remaining health, so it never exceeds what
		// the enemy can lose.
		if(dmg > _enemy.Health)
		{
			dmg = _enemy.Health;
		}

		return (int)dmg;
	}
	
	/// <summary>
	/// A zero cost stays zero even with a modifier. With MysticBalanceEffect, which is read from
	/// GameManager.player rather than this object, modified costs above 6 drop by 2, those below 4
	/// rise by 2, and 4 to 6 become 5; e.g. 8 gives 6, 2 gives 4, 4 gives 5.
	/// </summary>
	public int CalcManaCost(int _manaCost)
	{
		if(_manaCost == 0)
		{
			return _manaCost;
		}
		
		if(GameManager.player.Effects.CheckEffect(typeof(MysticBalanceEffect)))
		{
			int cost = _manaCost + manaCostModifier;
			if(cost > 6)
			{
				return cost - 2;
			}
			else if(cost < 4)
			{
				return cost + 2;
			}
			return 5;
		}
		
		return _manaCost + manaCostModifier;
	}
	
	/// <summary>
	/// Caps damage at Health - 1 so the hit leaves at least 1 health; at 1 health the damage
	/// becomes 0.
	/// </summary>
	public void TakeNonLethalDamage(int _damage)
	{
		int damage = _damage;
		if(damage > this.Health - 1)
		{
			damage = this.Health - 1;
		}
		TakeDamage(damage);
	}
	
	/// <summary>
	/// The record event gets the uncapped damage, while the Health setter clamps the result at 0.
	/// </summary>
	public void TakeDamage(int _damage)
	{
		EventManager.AddEvent(new RecordPlayerTakeDamageEvent(this, _damage));
		Health -= _damage;
		
		if(Effects.CheckEffect(typeof(BerserkerEffect)))
		{
			// Berserk triggers when health falls to HealthMax times berserkPercentage or below,
			// and only if the enraged effect is not already active.
			if(Health <= HealthMax * ((BerserkerEffect)Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage)
			{
				if(!Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
				{
					// we need to make this an "add event at end", because otherwise the event for the singleShot vanishes when the effect is added
					EventManager.AddEventAtEndOfQueue(new PlayerBerserkTriggerEvent(this));
				}
			}
		}
		
		if(Health <= 0)
		{
			// Queued whenever health reaches 0, including on repeated hits at 0.
			EventManager.AddEvent(new PlayerDeathEvent(this));
		}
		
		SetMiniHealthBar();
	}
	
	public void SpendMana(int _cost)
	{
		Mana -= _cost;
	}
	
	/// <summary>
	/// The loop handles amounts spanning several thresholds; e.g. threshold 100, stored 90, adding
	/// 230 gives 320, which yields 3 conversions with 20 left over, each with its own bonus and
	/// audio event.
	/// </summary>
	public void AddConversionAmount(int _conversionValue)
	{		
		conversionAmount += _conversionValue;
		
		while(conversionAmount >= conversionThreshold)
		{
			conversionAmount -= conversionThreshold;
			conversions++;
			
			EventManager.AddEvent(new PlayerConvertBonusEvent(this, conversions));
			EventManager.AddEvent ( new AudioConvertFullEvent ( 0f ) );
		}
		EventManager.AddEvent(new UIUpdatePlayerConversionEvent(this));
	}
	
	/// <summary>
	/// Without overheal a positive heal is cut so health reaches HealthMax and no further, giving 0
	/// when already at or above it. Every heal is then capped at 1.5 times HealthMax, truncated;
	/// e.g. HealthMax 10, Health 12, overheal 8 gives a cap of 15 and a heal of 3.
	/// </summary>
	public void AddHealth(int _health, bool _overheal)
	{
		if(_health > 0 && !_overheal)
		{
			if(Health + _health >= HealthMax)
			{
				_health = Mathf.Max(HealthMax - Health, 0);
			}
		}
		if(Health + _health >= (int)(HealthMax * 1.5f))
		{
			_health = (int)(HealthMax * 1.5f ) - Health;
		}
		
		EventManager.AddEvent(new RecordPlayerHealthEvent(this, _health));
		Health += _health;
		
		if(Effects.CheckEffect(typeof(BerserkerEffect)))
		{
			// Rising back above the berserk threshold removes the enraged effect and takes back
			// its 100 bonus percent through the property, which queues a damage UI event.
			if(Health > HealthMax * ((BerserkerEffect)Effects.GetEffectInstance(typeof(BerserkerEffect))).berserkPercentage)
			{
				if(Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
				{
					BonusDamagePercentage -= 100;
					Effects.RemoveEffect(typeof(BerserkerEnragedEffect));
				}
			}
		}
		// Exhaust is cleared only once health is at or above the maximum.
		if ( Effects.CheckEffect ( typeof ( ExhaustEffect ) ) ) {
			if ( Health >= HealthMax ) {
				Effects.RemoveEffect ( typeof ( ExhaustEffect ) );
			}
		}
		
		SetMiniHealthBar();
	}
	
	/// <summary>
	/// If the total would reach ManaMax the amount is adjusted to land exactly on it; when mana
	/// already exceeds the maximum this makes the amount negative and brings mana down to ManaMax.
	/// </summary>
	public void AddMana(int _mana)
	{
		if(Mana + _mana >= ManaMax)
		{
			_mana = ManaMax - Mana;
		}
		Mana += _mana;
	}
	
	/// <summary>
	/// Needs the sprites from SetupMiniHealthbar. The bar is hidden at full or overhealed health;
	/// its height is health over maximum with negative health treated as 0, e.g. 4 of 10 gives 0.4.
	/// </summary>
	public void SetMiniHealthBar()
	{
		if(this.Health >= this.HealthMax)
		{
			healthBar.Visible = false;
			healthBarBack.Visible = false;
		}
		else
		{
			healthBar.Visible = true;
			healthBarBack.Visible = true;
		}
		healthBar.Height = Mathf.Max(health,0) / (float)healthMax;
	}
	
}
