/*
 * Holds the shared state and behaviour of every grid enemy: stats derived from level and
 * toughness, the effect set that alters combat, and the sprite, level overlay and mini health bar
 * drawn on the grid. A subclass constructor sets name, sprite and effects. Setup then builds the
 * graphic and stats, and PlaceInGrid attaches the graphic to a GridLevel cell, so Setup must run
 * before PlaceInGrid. Combat flows through TakeDamage, which applies damage, resolves death
 * protection, revival or death, and queues follow-up events on the EventManager. AddHealth and
 * AddRegenHandler share the single regenHandler slot, which may hold a poison handler instead of a
 * regen handler.
 */
using UnityEngine;
using System;

//Base class for enemies.
//Enemies have various virtual functions that child classes can make use of.

public class EnemyBase
{
	/// <summary>
	/// Only read and written through IsBoss; nothing in this class branches on it.
	/// </summary>
	protected bool isBoss;

	protected int health;
	protected int healthMax;
	protected int damage;
	protected int level;
	/// <summary>
	/// Multiplier applied to the level-derived health and damage in SetupLife and SetupDamage,
	/// floored after multiplying; 1.0 leaves them unchanged.
	/// </summary>
	protected float toughness;
	/// <summary>
	/// Each enemy gets its own EffectManager. Subclass constructors fill it and SetupGraphic reads
	/// it, so effects must be added before Setup runs.
	/// </summary>
	protected EffectManager effects;
	protected DamageTypeEnum damageType;
	/// <summary>
	/// Texture path used for the grid sprite when spriteNumber is not positive, and for the
	/// portrait whenever it is non-null.
	/// </summary>
	protected string spriteName;
	protected string name;
	/// <summary>
	/// When positive, selects the grid sprite by number. When spriteName is null, it also picks the
	/// portrait file through the switch in GetPortrait.
	/// </summary>
	protected int spriteNumber;

	/// <summary>
	/// The green fill and the red back below are children of graphic. Both stay null until
	/// SetupMiniHealthbar runs; SetMiniHealthBar checks only healthBar for null.
	/// </summary>
	private SpriteBase healthBar;
	private SpriteBase healthBarBack;

	private SpriteBase graphic;

    /// <summary>
    /// Only created when the enemy lacks NoExperienceEffect, so every use checks it for null.
    /// </summary>
    private SpriteBase levelIndicator;  // level difficulty indicator overlay                             

    /// <summary>
    /// Width of both bars in the graphic's space; the bars are placed at x = 1.0 - 0.06 = 0.94.
    /// </summary>
    private float miniHealthBarWidth = 0.06f;
	/// <summary>
	/// Passed to SpriteLoader for every sprite and portrait, letting two enemies on one sprite
	/// number differ in colour, as the two trolls do.
	/// </summary>
	protected float hueShift;
	/// <summary>
	/// When true, GetSprite and GetPortrait swap the quad's UV pairs to mirror the texture.
	/// </summary>
	protected bool spriteFlip;

	/// <summary>
	/// Replaced by a new indicator on each Conceal call.
	/// </summary>
	private GenericEnemyIndicator scoutIndicator;
	
	/// <summary>
	/// -1 marks an enemy not yet placed. PlaceInGrid removes the enemy from a previous cell only
	/// when both coordinates are non-negative.
	/// </summary>
	protected int gridPosX;
	protected int gridPosY;
	
	/// <summary>
	/// Single handler slot holding null, an EnemyRegenHandler, or an EnemyPoisonHandler in its
	/// place. AddRegenHandler and AddHealth treat the poison case separately.
	/// </summary>
	protected GameEventHandler regenHandler;
    protected GameEventHandler levelIndicatorHandler;

    protected TextManager textManager;
	/// <summary>
	/// Item exposed through DropItem; null means none is set.
	/// </summary>
	protected InventoryItem dropItem;
	protected GridLevel parentLevel;

	/// <summary>
	/// Cleared when health reaches zero and set again only by death protection; TakeDamage ignores
	/// all hits while it is false.
	/// </summary>
	protected bool isAlive;
	/// <summary>
	/// Set true by the constructor; ShowCodex exposes it read-only.
	/// </summary>
	protected bool showCodex;


	public EnemyBase(int _level)
	{
		
		
		// Health, damage and graphics are not built here. The caller must call Setup after the
		// subclass constructor has set name, sprite and effects.
		level = _level;
		toughness = 1.0f;
		hueShift = 0.0f;
		spriteFlip = false;
	
	
		gridPosX = -1;
		gridPosY = -1;
		
		textManager = TextManager.getTextManager();
		
		damageType = DamageTypeEnum.Physical;
		
		effects = new EffectManager(Affects.Enemy);

		dropItem = null;

		isBoss = false;
		
		isAlive = true;

		showCodex = true;
		
	}

	//public functions
    #region  Properties
	public GameEventHandler RegenHandler
	{
		// The setter writes the slot directly, with none of the checks AddRegenHandler applies.
		get{return regenHandler;}
		set{regenHandler = value;}
	}
	
	public bool IsBoss
	{
		get{return isBoss;}
		set{isBoss = value;}
	}
	
	public float Toughness
	{
		get{return toughness;}
		set{toughness = value;}
	}
	
	public int Health
	{
		get{return health;}
		set{health = value;}
	}
	
	
	public int HealthMax
	{
		get{return healthMax;}
		set{healthMax = value;}
	}
	
	public int Damage
	{
		get{return damage;}
		set{damage = value;}
	}
	
	
	public int Level
	{
		get{return level;}
		set{level = value;}
	}
	
	public string Name
	{
		get{ return name; }
		set{ name = value; } 
	}
	
	public int GridPosX
	{
		get{ return gridPosX; }
	}
	
	public int GridPosY
	{
		get{ return gridPosY; }
	}
	
	public DamageTypeEnum DamageType
	{
		get{ return damageType; }
		set{ damageType = value; }
	}

	public EffectManager Effects
	{
		get{ return effects; }
	}

	public InventoryItem DropItem
	{
		get{return dropItem;}
		set{dropItem=value;}
	}

    public SpriteBase LevelIndicator
    {
        get { return levelIndicator; }
    }

	public GridLevel ParentLevel
	{
		get{return parentLevel;}
	}

    public int SpriteNum
    {
        get { return spriteNumber; }
    }
	

    public bool ShowCodex
    {
        get { return showCodex; }
    }
		
        public string SpritePortrait
    	{
    		get{ return spriteName; }
    		set{ spriteName = value; }
    	}
        #endregion

    //public functions
    public void Setup()
    {
        // Order matters. SetupGraphic reads Effects, and its mini health bar update runs before
        // SetupLife. On the first Setup, health and max are therefore both 0, so the bars start
        // hidden and their height is left unchanged.
        SetupGraphic();
        SetupLife();
        SetupDamage();
    }

    public void SetEnemyLevel( int _level )
    {
        // Asking for the current level does nothing, so no graphics are rebuilt.
        if ( _level != level )
        {
            // Keeps the health fraction across the change. For example, 10 of 20 health gives 0.5;
            // with a new max of 26 the enemy ends at floor(0.5 * 26) = 13.
            float currentPercHealth = (float)Health / (float)healthMax;

            // Every old sprite and the level indicator handler are torn down because Setup creates
            // fresh ones and registers a new handler.
            if( graphic != null )
            {
                graphic.Destroy();
            }
            if (levelIndicator != null)
            {
                levelIndicator.Destroy();
            }

            if( levelIndicatorHandler != null )
            {
                EventManager.RemoveHandler(levelIndicatorHandler);
            }

            if( healthBar != null )
            {
                healthBar.Destroy();
            }

            if( healthBarBack != null )
            {
                healthBarBack.Destroy();
            }

            level = _level;
            Setup();
            // Re-places the enemy at the same cell so the new graphic is parented and positioned.
            // PlaceInGrid first clears that cell because the coordinates are already set.
            PlaceInGrid( parentLevel, GridPosX, gridPosY );
            // Health is zeroed and refilled through AddHealth so the value is capped at the new
            // max and the bar and regen slot are updated.
            Health = 0;
            AddHealth( Mathf.FloorToInt(currentPercHealth * healthMax) );

            AddRegenHandler();
        }
    }

	//Virtual functions, can be overriden
	public virtual void ApplyToughness()
	{
		//Don't want change to health and damage to mess with difficult so dynamically generate again after changing level
        SetupLife();
        // Both setups rebuild from Level, so repeated calls don't compound the multiplier.
        // SetupLife also resets Health to the new full max.
        SetupDamage();
	}
	
	protected virtual void SetupDamage()
	{
		// Damage is 3 plus (2 + i) for each level i from 2 up. Level 3 gives 3 + 4 + 5 = 12, which
		// is then floored after multiplying by toughness.
		Damage = 3;
		
		if( Level > 1 )
		{
			for( int i = 2; i <= Level; i++ )
			{
				Damage += 2 + i; 
			}	
		}

		Damage = Mathf.FloorToInt( (float)Damage * toughness );
		
	}
	
	protected virtual void SetupLife()
	{
		
		// Health is 6 plus (5 + 2i) for each level i from 2 up, so level 3 gives 6 + 9 + 11 = 26,
		// floored after the toughness multiplier. Health and HealthMax are both set, so the enemy
		// starts full.
		int newHealth = 6;

        if (Level > 1)
        {
            for (int i = 2; i <= Level; i++)
            {
                newHealth += 5 + (i * 2);
            }
        }

        newHealth = Mathf.FloorToInt( (float)newHealth * Toughness );

		Health = newHealth;
		HealthMax = newHealth;
	}
	
	
	public SpriteBase GetSprite( float _inGameWidth, float _inGameHeight )
	{
		SpriteBase returnSprite;

		// A positive spriteNumber picks a numbered sprite; otherwise spriteName is loaded with a
		// 30 by 30 source rectangle.
		if( spriteNumber > 0 )
		{
			returnSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( spriteNumber,  _inGameWidth, _inGameHeight, hueShift );

		}
		else
		{
			returnSprite = SpriteLoader.GetSpriteLoader().CreateSprite( spriteName, new Vector4( 0, 0, 30, 30), _inGameWidth, _inGameHeight, hueShift );
		}

        if (spriteFlip)
        {
			
            // Swapping UV 0 with 1 and 2 with 3 mirrors the texture; the code indexes exactly four
            // UVs, so it expects a four-vertex quad.
            Mesh mesh = ((MeshFilter)returnSprite.GetComponent("MeshFilter")).mesh;
            Vector2[] uvs = new Vector2[4];

            uvs[0] = mesh.uv[1];
            uvs[1] = mesh.uv[0];
            uvs[2] = mesh.uv[3];
            uvs[3] = mesh.uv[2];

            mesh.uv = uvs;
			
		}
		
		
		return returnSprite;
	}
	
	public SpriteBase GetPortrait( float _inGameWidth, float _inGameHeight )
	{
		
		// Portraits use a 128 by 128 source rectangle. A set spriteName wins; otherwise
		// spriteNumber maps to a file under textures/Portraits/Enemy/, and any unlisted number
		// falls back to the BarbPlant portrait.
		SpriteBase returnSprite;

		//check to see if there is a sprite defined
		if( spriteName == null )
		{
			string fileName = String.Empty;

			switch( spriteNumber )
			{
				case 5120:
					fileName = "Goat";
					break;

				case 5121:
					fileName = "Zombie";
					break;

				case 5122:
					fileName = "MeatMan";
					break;

				case 5123:
					fileName = "Goblin";
					break;

				case 5124:
					fileName = "Druid";
					break;

				case 5125:
					fileName = "Serpent";
					break;

				case 5126:
					fileName = "Vampire";
					break;

				case 5127:
					fileName = "Plant";
					break;

				case 5128:
					fileName = "AcidPlant";
					break;

				case 5129:
					fileName = "PoisonPlant";
					break;

				case 5130:
					fileName = "ManaburnPlant";
					break;

				case 5131:
					fileName = "BarbPlant";
					break;

				case 5132:
					fileName = "Gorgon";
					break;

				case 5133:
					fileName = "Naga";
					break;

                case 5134:
					fileName = "Bandit";
					break;

				case 8192:
					fileName = "Golem";
					break;

				case 8193:
					fileName = "GooBlob";
					break;

				case 8194:
					fileName = "Troll";
					break;

				case 8195:
					fileName = "Djinn";
					break;

				case 8196:
					fileName = "Imp";
					break;

				case 8197:
					fileName = "DragonSpawn";
					break;

				case 8198:
					fileName = "Wraith";
					break;

				case 8199:
					fileName = "AnimatedArmor";
					break;

				case 8200:
					fileName = "Minotaur";
					break;

				default:
					fileName = "BarbPlant";
					break;
			}
			returnSprite = SpriteLoader.GetSpriteLoader().CreateSprite( "textures/Portraits/Enemy/" + fileName, new Vector4( 0, 0, 128, 128), _inGameWidth, _inGameHeight, hueShift);
		}
		else
		{
			returnSprite = SpriteLoader.GetSpriteLoader().CreateSprite( spriteName, new Vector4( 0, 0, 128, 128 ), _inGameWidth, _inGameHeight, hueShift);
		}

		// Same UV swap as in GetSprite.
		if( spriteFlip )
        {
			
            Mesh mesh = ((MeshFilter)returnSprite.GetComponent("MeshFilter")).mesh;
            Vector2[] uvs = new Vector2[4];

            uvs[0] = mesh.uv[1];
            uvs[1] = mesh.uv[0];
            uvs[2] = mesh.uv[3];
            uvs[3] = mesh.uv[2];

            mesh.uv = uvs;
			
		}
		
		return returnSprite;
		
	}
	
	//protected functions
	protected void SetupGraphic()
	{
		// Built at 1 by 1, matching PlaceInGrid, which positions the graphic at the raw grid
		// coordinates.
		graphic = GetSprite( 1.0f, 1.0f );
		

		if( !Effects.CheckEffect( typeof( NoExperienceEffect )) )
		{
			// Skipped for enemies with NoExperienceEffect. The sprite number ORs Level - 1 into a
			// base value, so each level selects its own overlay. EnemyLevelIndicatorHandler is
			// registered here and removed again by Kill and SetEnemyLevel.
			levelIndicator = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(7168 | (Level - 1), 0.8f, 0.8f);
			
			graphic.AddChild( levelIndicator );
			levelIndicator.transform.localPosition = new Vector3( 0, 0, -0.3f );
            levelIndicatorHandler = new EnemyLevelIndicatorHandler(this);
			EventManager.AddHandler(levelIndicatorHandler);
		}
		SetupMiniHealthbar();
	}
	
	protected virtual void SetupMiniHealthbar()
	{
		//random note, there's no way to set the size of a sprite besides width and height.
		//so, I need to make the width and height all the same to stop compression, thus
		//why I'm using health max and such.
		

		healthBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		// Two blank bars of height 1 and width 0.06 at x 0.94: green at z -0.4 and red at z -0.2.
		// SetMiniHealthBar later changes only the green bar's height.
		graphic.AddChild( healthBar );
		healthBar.SetColor( Color.green );
		healthBar.Height = 1.00f;
		healthBar.Width = miniHealthBarWidth;
		healthBar.transform.localPosition = new Vector3( 1.0f - miniHealthBarWidth, 0, -0.4f );
		
		healthBarBack = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		graphic.AddChild( healthBarBack );
		healthBarBack.SetColor( Color.red );
		healthBarBack.Height = 1.00f;
		healthBarBack.Width = miniHealthBarWidth;
		healthBarBack.transform.localPosition = new Vector3( 1.0f - miniHealthBarWidth, 0, -0.2f );
		SetMiniHealthBar();
		
	}
	
	public void Conceal()
	{
		// Hides the real sprite and overlay and puts a GenericEnemyIndicator in the same cell; the
		// health bars are left as they are.
		scoutIndicator = new GenericEnemyIndicator( parentLevel, gridPosX, gridPosY );
		graphic.Visible = false;
        
		
		if (levelIndicator != null)
		{
			levelIndicator.Visible = false;
		}
	}
	
	public void Show()
	{
			
		// Re-shows the sprite and overlay. The health bars are only hidden here at full health and
		// never shown, which is left to SetMiniHealthBar.
		graphic.Visible = true;
		
		if (levelIndicator != null)
		{
			levelIndicator.Visible = true;
		}
		
		if( health >= healthMax )
		{
			healthBar.Visible = false;
			healthBarBack.Visible = false;
		}
	}

	//can't lower to 0 or below
	public void TakeNonLethalDamage( int _damage )
	{
		// Caps the hit at Health - 1 so the enemy keeps at least 1; 15 damage on 10 health becomes
		// 9. It goes through TakeDamage(int), so it also queues the poison cure.
		int dmg = _damage;
		if( dmg > Health - 1 )
		{
			dmg = Health - 1;
		}

		TakeDamage( dmg );
	}
	
	//Full invocation of damage function, can trigger poison change
	public virtual void TakeDamage( int _damage, bool _popsPoison )
	{	
		// Hits on a dead enemy or one already at 0 health are ignored, so damage queued after a
		// death cannot resolve that death a second time.
		if( health > 0 && isAlive ) //running into edge cases with poison damage
		{
			if( _popsPoison )
			{
				EventManager.AddEvent( new EnemyPoisonCureEvent() );
			}

			if( Effects.CheckEffect( typeof(SlowedEffect) ))
			{//weird but functional, order of events is: damage enemy, check for death, trigger death animation, remove slow animation
				//so damage remove animation event first - then death animation event, and then proceed.
				
				EventManager.AddEventAtEndOfQueue(new EnemyRemoveSlowEvent( this ));
			}

			// Health can go negative here; the death branch clamps it to 0.
			health = health - _damage;
			
			SetMiniHealthBar();
			
			if( Health <= 0 )
			{
				isAlive = false;
				Health = 0;
				// Death protection is used up once. The enemy returns with 1 health, stays alive
				// and loses about 15 percent of its damage, 20 becoming round(17.0) = 17.
				if( Effects.CheckEffect( typeof( DeathProtectionEffect ) ) )
				{
					EventManager.AddEvent(new AnimDeathProtectTriggerEvent(new GridPos(gridPosX, gridPosY), 0.1f));
					Effects.RemoveEffect( typeof( DeathProtectionEffect ) );
					Health = 0;
					AddHealth( 1 );
					isAlive = true;
					Damage = (int)Mathf.Round( Damage * 0.85f );
					EventManager.AddEvent(new UIRefreshPanelsEvent() );
				}
				else if( Effects.CheckEffect( typeof( ReviveEffect ) ) )
				{
					// On revive, the trigger gets this cell and level and is queued, and the enemy
					// is killed and removed from the grid. The level-up animation plays only on
					// the current grid. isAlive stays false, so none of the reactions to a
					// survived hit run.
					Health = 0;

					ReviveEffect revive =  (ReviveEffect)Effects.GetEffectInstance( typeof( ReviveEffect ) );
					revive.reviveTrigger.gridX = gridPosX;
					revive.reviveTrigger.gridY = gridPosY;
					revive.reviveTrigger.parentLevel = parentLevel;

					if( parentLevel == GameManager.gridManager.CurrentGrid )
					{
						EventManager.AddEvent( new AnimLevelUpEvent( gridPosX, gridPosY, 0.1f ));
					}
					
					EventManager.AddEvent( revive.reviveTrigger );
					EventManager.AddEvent( new MouseOverGridEvent( new GridPos( GridPosX, GridPosY ) ) );

					Kill();
					parentLevel.RemoveEnemy( GridPosX, GridPosY );

					GameManager.interfaceManager.PanelStack.RemovePanels( RemoveOnEnum.MouseGridEvent );
					
					EventManager.AddEvent( new EnemyReviveEvent( this ) );
				}
				else
				{
					// An ordinary death only queues EnemyDeathEvent; this branch neither kills the
					// sprite nor removes the enemy from the grid.
					EventManager.AddEvent( new EnemyDeathEvent( GameManager.player, this ) );	
				}
			}
			
			if( isAlive )
			{
			
				// A survived hit may leave health below max, so a regen handler is ensured.
				AddRegenHandler();
				
				// A spawn is queued as a normal event, while blink, retreat and berserk are
				// appended at the end of the queue, after events already waiting.
				if( Effects.CheckEffect( typeof( SpawnEffect ) ) )
				{
					SpawnEffect effect = (SpawnEffect)Effects.GetEffectInstance( typeof( SpawnEffect ) );
					EventManager.AddEvent( new EnemySpawnEvent( effect.spawnType, level, parentLevel, new GridPos( gridPosX, gridPosY ), null) );
					if( parentLevel ==  GameManager.gridManager.CurrentGrid )
					{
						EventManager.AddEvent( new AnimLevelUpEvent( gridPosX, gridPosY, 0.1f ));
					}
				}
				
				if( Effects.CheckEffect( typeof( BlinkEffect ) ) )
				{
					GridPos toPos = parentLevel.GetMonsterTeleportLocation();
					EventManager.AddEventAtEndOfQueue( new EnemyBlinkEvent( this, toPos, false ) );
				}
				
				if( Effects.CheckEffect( typeof( CowardlyEffect ) ) && ParentLevel == GameManager.gridManager.CurrentGrid )
				{
					// The offset points from the player to the enemy. An enemy at (5,3) and a
					// player at (4,3) give (1,0) for the retreat event.
					int triggerX = ( GridPosX - GameManager.player.GridPosX );
					int triggerY =( GridPosY - GameManager.player.GridPosY );
					EventManager.AddEventAtEndOfQueue(new EnemyRetreatEvent( this, triggerX, triggerY ) );
				}

				// Triggers when health is at or below the effect's fraction of max, for example 20
				// of 40 at 0.5, and only if the enemy is not already enraged.
				if (Effects.CheckEffect( typeof( BerserkerEffect ) ) && Health <= HealthMax * ((BerserkerEffect)Effects.GetEffectInstance( typeof( BerserkerEffect ))).berserkPercentage
					 && !Effects.CheckEffect( typeof(BerserkerEnragedEffect) ) )
				{
					EventManager.AddEventAtEndOfQueue(new EnemyBerserkTriggerEvent( this ));
				}

			}
		}
	}
	
	public virtual void TakeDamage( int _damage )
	{
		// Default hits pop poison.
		TakeDamage( _damage, true );
	}
	public void AddRegenHandler()
	{
		// An empty slot gets a new registered regen handler. When a poison handler holds the slot,
		// a regen handler is only stored on it as OldRegenHandler and is not registered. An
		// existing regen handler is left alone.
		if( regenHandler == null )
		{
			regenHandler = new EnemyRegenHandler( this );
			EventManager.AddHandler( regenHandler );
		}
		else if( regenHandler.GetType() == typeof( EnemyPoisonHandler ) )
		{
			EnemyPoisonHandler pHandler = (EnemyPoisonHandler)regenHandler;
			if( pHandler.OldRegenHandler == null )
			{
				pHandler.OldRegenHandler = new EnemyRegenHandler( this );
			}
		}
	}
	
	public bool IsMagicImmune()
	{
		bool returnVal = false;
		
		// Immune only with a MagicResistEffect of 100 percent or more. GetMagicResist returns the
		// raw percentage, or 0 without the effect.
		if( Effects.CheckEffect( typeof( MagicResistEffect ) ) )
		{
			MagicResistEffect resist = 	(MagicResistEffect)Effects.GetEffectInstance( typeof( MagicResistEffect ) );
			if( resist.resistancePercentage >= 100 )
			{
				returnVal = true;
			}
		}
		
		return returnVal;
	}

	public int GetMagicResist()
	{
		int returnVal = 0;
		
		if( Effects.CheckEffect( typeof( MagicResistEffect ) ) )
		{
			MagicResistEffect resist = 	(MagicResistEffect)Effects.GetEffectInstance( typeof( MagicResistEffect ) );
			returnVal = resist.resistancePercentage;
		}
		
		return returnVal;
	}

	public int GetPhysicalResist()
	{
		// Same lookup as GetMagicResist, for PhysicalResistEffect.
		int returnVal = 0;
		
		if( Effects.CheckEffect( typeof( PhysicalResistEffect ) ) )
		{
			PhysicalResistEffect resist = 	(PhysicalResistEffect)Effects.GetEffectInstance( typeof( PhysicalResistEffect ) );
			returnVal = resist.resistancePercentage;
		}
		
		return returnVal;
	}

	//check to see if there's an adjacent player
	public bool HasAdjacentPlayer()
	{
		
		PlayerObject player = PlayerObject.GetPlayer();
		if( player != null )
		{
			// Scans the 3 by 3 block around the enemy, so diagonal neighbours count, as would the
			// enemy's own cell. Returns false when no player exists.
			for( int i = -1; i < 2; i++ )
			{
				for( int j = -1; j < 2; j++ )
				{
					if( player.GridPosX == gridPosX + i && player.GridPosY == gridPosY + j )
					{
						return true;
					}
				}
			}
		}
		
		return false;
	}
	
	//destroy resources
	public void Kill()
	{
		
		// Releases the sprite and both handlers and nulls the handler fields, so a second call
		// leaves the handlers alone. It does not clear the grid cell; the revive path calls
		// RemoveEnemy afterwards for that.
		if( graphic != null )
		{
			graphic.Destroy();
		}
		if( regenHandler != null )
		{
			EventManager.RemoveHandler( regenHandler );
			regenHandler = null;
		}
		if( levelIndicatorHandler != null )
		{
			EventManager.RemoveHandler( levelIndicatorHandler );
			levelIndicatorHandler = null;
		}
	}
	
	
	public virtual void AddHealth( int _health )
	{
		health += _health;
		// Health is clamped to max. On reaching max, the regen slot is emptied: a poison handler
		// through RemovePoisonHandler, a plain handler by removing it from the EventManager.
		if( health >= healthMax )
		{
			health = healthMax;
			if( regenHandler != null )
			{
				if( regenHandler.GetType() == typeof( EnemyPoisonHandler ) )
				{
					EnemyPoisonHandler poisonHandler = (EnemyPoisonHandler)regenHandler;
					poisonHandler.RemovePoisonHandler();
				}
				else
				{
					EventManager.RemoveHandler( regenHandler );
				}
				regenHandler = null;
			}
		}
		SetMiniHealthBar();

        // Healing back above the enraged threshold reverses the rage. Damage is divided by 1.5 and
        // rounded up, 17 becoming ceil(11.33) = 12, and a BerserkerEffect with the same percentage
        // replaces the enraged effect so it can trigger again.
        if (Effects.CheckEffect(typeof(BerserkerEnragedEffect)) && Health > HealthMax * ((BerserkerEnragedEffect)Effects.GetEffectInstance(typeof(BerserkerEnragedEffect))).berserkPercentage
            && Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
        {
            Damage = Mathf.CeilToInt(Damage / 1.5f);
            BerserkerEnragedEffect berserker = (BerserkerEnragedEffect)Effects.GetEffectInstance(typeof(BerserkerEnragedEffect));
            Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, berserker.berserkPercentage));
            Effects.RemoveEffect(typeof(BerserkerEnragedEffect));
        }
	}
	
	//methods to move an enemy
	public void PlaceInGrid( GridLevel _parentLevel, int _gridX, int _gridY )
	{
		// Removes the enemy from its previous cell of the given level when it had a position;
		// SetEnemyLevel relies on this to re-place it at the same cell.
		if( gridPosX >= 0 && gridPosY >= 0 )
		{
			_parentLevel.RemoveEnemy( gridPosX, gridPosY );
		}
		
		parentLevel = _parentLevel;
		
		_parentLevel.AddChild( graphic );
		graphic.transform.localPosition = new Vector3( _gridX, _gridY, -1.0f );
		
		gridPosX = _gridX;
		gridPosY = _gridY;
		
		_parentLevel.PlaceEnemy( _gridX, _gridY, this );
		
		Show();
		
		// Show runs first, then Conceal hides the enemy again when the cell's RevealLevel is 1.
		if ( _parentLevel.terrain[_gridX, _gridY].RevealLevel == 1 )
		{
			Conceal();
		}
	}
	
	public void MoveTo( int _gridX, int _gridY )
	{
		// The old cell's enemy reference and Occupied flag are cleared before the position changes.
		parentLevel.terrain[gridPosX, gridPosY].Enemy = null;
		parentLevel.terrain[gridPosX, gridPosY].Flags = parentLevel.terrain[gridPosX, gridPosY].Flags & ~GridFlags.Occupied;
		
		//recalc path
		GameManager.interfaceManager.pathManager.GeneratePath(gridPosX, gridPosY);
		
		// The path is regenerated from the old cell before the coordinates change; the new cell is
		// then marked occupied and linked back to this enemy.
		gridPosX = _gridX;
		gridPosY = _gridY;
		
		parentLevel.SetOccupied( new GridPos( gridPosX, gridPosY ) );
		graphic.transform.localPosition = new Vector3( gridPosX, gridPosY, -1.0f );
		
		parentLevel.terrain[gridPosX, gridPosY].Enemy = this;
		
		Show();
		
		if ( parentLevel.terrain[gridPosX, gridPosY].RevealLevel == 1 )
		{
			Conceal();
		}
	}
	
	public int CheckAdditionalDamage( int _damage )
	{
		// Returns an adjustment, not a total. Corrosion stacks add to it, and damage reduction
		// subtracts no more than damage plus corrosion: damage 5, corrosion 2 and reduction 10
		// give -7, so the total is 0.
		int returnVal = 0;
		
		if( Effects.CheckEffect( typeof( CorrodedEffect ) ) )
		{
			int effectVal = ((CorrodedEffect)Effects.GetEffectInstance( typeof( CorrodedEffect ) )).EffectCount;
			returnVal += effectVal;
		}
		
		if( Effects.CheckEffect( typeof( DamageReductionEffect ) ) )
		{
			int effectVal = ((DamageReductionEffect)Effects.GetEffectInstance( typeof( DamageReductionEffect ) )).EffectCount;
			if( effectVal > _damage + returnVal ){ effectVal = _damage + returnVal; }
			
			returnVal -= effectVal;
		}
		
		return returnVal;
	}

    public int CalcDamage(PlayerObject _player, int _customDamage = -1)
    {

        // MagicDamageEffect selects the player's magic resistance, otherwise physical resistance
        // is used; the two branches are otherwise identical. A _customDamage of -1 means Damage is
        // used.
        if (Effects.CheckEffect(typeof(MagicDamageEffect))) //calc magic attack
        {
            int resistVal = 0;
            MagicResistEffect playerResist = (MagicResistEffect)_player.Effects.GetEffectInstance(typeof(MagicResistEffect));
            if (playerResist != null)
            {
                resistVal = playerResist.resistancePercentage;
            }

            int val = Damage;
            if (_customDamage != -1)
            {
                val = _customDamage;
            }

            if (!_player.Effects.CheckEffect(typeof(CursedEffect))) //skip this stuff if cursed
            {
                val += _player.CheckReducedDamage(val); //ignore armor

                // Resistance floors a whole percentage off the reduced value; 20 damage against 25
                // percent resist loses floor(5) = 5, leaving 15.
                val -= (int)Mathf.Floor(val * ((float)resistVal / 100.0f));
            }

            if (Damage > 0 || _customDamage > 0) //heal when stabbed doesn't get it.
            {
                val += _player.CheckAdditionalDamage(val);
            }

            return val;
        }	
		else //physical damage
        {
            int resistVal = 0;
            PhysicalResistEffect playerResist = (PhysicalResistEffect)_player.Effects.GetEffectInstance(typeof(PhysicalResistEffect));
            if (playerResist != null)
            {
                resistVal = playerResist.resistancePercentage;
            }

            int val = Damage;
            if (_customDamage != -1)
            {
                val = _customDamage;
            }

            if (!_player.Effects.CheckEffect(typeof(CursedEffect))) //skip this stuff if cursed
            {
                val += _player.CheckReducedDamage(val); //ignore armor

                // Same percentage step as the magic branch.
                val -= (int)Mathf.Floor(val * ((float)resistVal / 100.0f));
            }

            if (Damage > 0 || _customDamage > 0) //heal when stabbed doesn't get it.
            {
                val += _player.CheckAdditionalDamage(val);
            }

            return val;
        }	

	}
	
	public InfoPanelBase CreateInfoPanel()
	{
		EnemyInfoPanel returnPanel = EnemyInfoPanel.CreateNew( this );
		return returnPanel;	
	}
	
	public void SetMiniHealthBar()
	{
		// Does nothing before SetupMiniHealthbar. Otherwise both bars show only below full health,
		// and the green height becomes health over max, with negative health counted as 0. For
		// example, 13 of 26 gives 0.5; a zero max leaves the height unchanged.
		if (healthBar != null)
		{
			if (Health >= HealthMax)
			{
				healthBar.Visible = false;
				healthBarBack.Visible = false;
			}
			else
			{
				healthBar.Visible = true;
				healthBarBack.Visible = true;
			}

			if (healthMax > 0)
			{
				healthBar.Height = Mathf.Max((float)health, 0) / healthMax;
			}
		}
	}
    
}
