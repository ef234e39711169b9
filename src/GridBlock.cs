/*
 * Represents one cell of a level grid. It holds bit flags for passability, flight, destructibility
 * and petrification, a reveal level, the enemy and pickups on the cell, and a list of sprites
 * tagged by SpriteLevel that are parented into the owning GridLevel. Visibility moves through
 * three states. The constructor starts at 0 with a black fog sprite in the Reveal slot. Scout
 * moves 0 to 1 and makes the fog translucent, Reveal moves to 2 by removing the fog and showing
 * the enemy and items, and Reconceal moves 2 back to 1. AddSprite and RemoveSprite keep the sprite
 * list and its depth ordering in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GridBlock {
  
  
  private int revealLevel; // 0 - Fully Obscured, 1 - Fog of War / Seen, 2 - In Line Of Sight
  /// <summary>
  /// World position of the cell; the constructor forces z to -2, while AddSprite uses only x and y
  /// to place sprites.
  /// </summary>
  private Vector3 position;
  /// <summary>
  /// Starts at -1 and is only stored and returned through PlacementLevel within this class.
  /// </summary>
  private int placementLevel = -1;
  private bool full;
  private GridFlags flags;
  protected GridPos gridPos;
  public List<AppliedPattern> appliedPatterns;
  
  protected int petrifiedSpriteNumber;
  
  
  private SpriteBase revealSquare;
  /// <summary>
  /// An ordered list of (level, sprite) pairs rather than a dictionary, so several sprites may
  /// share one SpriteLevel. Insertion order drives depth in AddSprite, and the fog sprite is read
  /// as the first Reveal entry.
  /// </summary>
  private List<KeyValuePair<SpriteLevel, SpriteBase>> sprites;
  private EnemyBase enemy;
  private List<PickupBase> items;
  private GridLevel parentLevel;
  
  public GridBlock(GridLevel _parentLevel, Vector3 _position)
  {
    parentLevel = _parentLevel;
    full = false;
    position = new Vector3(_position.x, _position.y, -2);
    // Grid coordinates truncate the float position toward zero, e.g. (3.7, 2.2) becomes (3, 2).
    gridPos = new GridPos((int)_position.x, (int)_position.y);
    revealLevel = 0;
    items = new List<PickupBase>();
    sprites = new List<KeyValuePair<SpriteLevel, SpriteBase>>();
    // parentLevel, position and sprites must already be assigned here, because HideCompletely goes
    // through AddSprite, which parents the fog sprite into parentLevel and places it at position.
    HideCompletely();
    
    flags = GridFlags.None;
    appliedPatterns = new List<AppliedPattern>();
    petrifiedSpriteNumber = -1;
  }
  
  public GridPos GridPos
  {
    get
    {
      return this.gridPos;
    }
    set
    {
      this.gridPos = value;
    }
  }
  
  public GridFlags Flags
  {
    get
    {
      return this.flags;
    }
    set
    {
      this.flags = value;
    }
  }
  
  public bool IsDestructible
  {
    get
    {
      // Each flag property tests one bit with a mask; the setter ORs the bit in or ANDs with its
      // complement, leaving the other flags unchanged.
      return ((flags & GridFlags.Destructible) > 0);      
    }
    set
    {
      if (value)
      {
        flags |= GridFlags.Destructible;
      }
      else
      {
        flags &= (~GridFlags.Destructible);
      }
    }
  }
  
  public bool IsPetrified
  {
    get
    {
      return ((flags & GridFlags.Petrified) > 0);      
    }
    set
    {
      if (value)
      {
        flags |= GridFlags.Petrified;
      }
      else
      {
        flags &= (~GridFlags.Petrified);
      }
    }
  }
  
  public int PetrifiedSpriteNumber
  {
    get
    {
      return petrifiedSpriteNumber;
    }
    set
    {
      petrifiedSpriteNumber = value;
    }
  }
  
  public bool IsPassable
  {
    get
    {
      return ((flags & GridFlags.Passable) > 0);      
    }
    set
    {
      if (value)
      {
        flags |= GridFlags.Passable;
      }
      else
      {
        flags &= (~GridFlags.Passable);
      }
    }
  }
  
  public bool IsFlyable
  {
    get
    {
      return ((flags & GridFlags.Flyable) > 0);      
    }
    set
    {
      if (value)
      {
        flags |= GridFlags.Flyable;
      }
      else
      {
        flags &= (~GridFlags.Flyable);
      }
    }
  }
  
  public bool IsWall
  {
    get
    {
      // A cell counts as a wall when either the Destructible or the Petrified bit is set; Passable
      // and Flyable are not consulted.
      return ((flags & (GridFlags.Destructible | GridFlags.Petrified)) > 0);
    }
  }
  
  public int PlacementLevel
  {
    get
    {
      return placementLevel;
    }
    set
    {
      placementLevel = value;
    }
  }
  
  public int RevealLevel
  {
    get
    {
      return revealLevel;
    }
    set
    {
      revealLevel = value;
    }
  }
  
  public Vector3 Position
  {
    get
    {
      return position;
    }
    set
    {
      position = value;
    }
  }
  
  public bool Full
  {
    get
    {
      // A cell is full when marked Occupied or when it lacks the Passable bit, so a fresh block
      // with flags None reports Full as true.
      return ((flags & GridFlags.Occupied) > 0) || ((flags & GridFlags.Passable) == 0);
    }
    set
    {
      if (value)
      {
        flags |= GridFlags.Occupied;
      }
      else
      {
        flags &= (~GridFlags.Occupied);
      }
    }
  }
  
  public EnemyBase Enemy
  {
    get
    {
      return enemy;
    }
    set
    {
      enemy = value;
      if (value == null)
      {
        full = false;
      }
      else
      {
        full = true;
      }
    }
  }
  
  public List<PickupBase> Items
  {
    get
    {
      return items;
    }
    set
    {
      items = value;
      if (value.Count <= 0)
      {
        full = false;
      }
      else
      {
        full = true;
      }
    }
  }
  
  protected void HideCompletely()
  {
    // Any existing fog sprite is removed first so the Reveal slot holds only the new one; the
    // 20x20 quad is tinted solid black to hide the cell fully.
    RemoveSprite(SpriteLevel.Reveal);
    revealSquare = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog", 20, 20, 1, 1);
    revealSquare.SetColor(Color.black);
    AddSprite(revealSquare, SpriteLevel.Reveal);
  }
  
	public void Reveal()
	{
    // Acts from level 0 or 1; once the cell is already in line of sight this does nothing.
    if (revealLevel < 2)
    {
      // The fog sprite is dropped entirely rather than tinted; Scout and Reconceal recreate it
      // through HideCompletely if it is missing.
      RemoveSprite(SpriteLevel.Reveal);
      if (Enemy != null)
      {
       Enemy.Show();
        // For each effect type on the revealed enemy whose ShowCodex returns true, a codex event
        // is queued with the type's name.
        foreach (Type type in Enemy.Effects.GetEffectTypeList())
        {
          if (Enemy.Effects.ShowCodex(type))
          {
            EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(type.ToString()));
          }
        }
      }
      foreach (PickupBase item in items)
      {
        item.Show(parentLevel);
      }
      revealLevel = 2;
      // Wall sprites are made visible by every transition that acts (Reveal, Scout and Reconceal),
      // so walls stay drawn under fog too.
      if (GetSprites(SpriteLevel.Wall).Count > 0)
      {
        foreach (SpriteBase spriteBase in GetSprites(SpriteLevel.Wall))
        {
          spriteBase.Visible = true;
        }
      }
    }      
	}
  
  public void Scout()
  {
    // Only promotes a never-seen cell (level 0) to fog of war; cells at 1 or 2 are left alone.
    if (revealLevel == 0)
    { 
      List<SpriteBase> revealSprites = GetSprites(SpriteLevel.Reveal);
      if (revealSprites.Count == 0)
      {
        HideCompletely();
        revealSprites = GetSprites(SpriteLevel.Reveal);
      }
      if (revealSprites.Count > 0)
      {
        SpriteBase revealSprite = revealSprites[0];
        // The fog is kept but turned white at 75% alpha, so the cell shows through while the enemy
        // and pickups on it are concealed.
        revealSprite.SetColor(new Color(1, 1, 1, 0.75f));
      }
      revealLevel = 1;
      if (GetSprites(SpriteLevel.Wall).Count > 0)
      {
        foreach (SpriteBase spriteBase in GetSprites(SpriteLevel.Wall))
        {
          spriteBase.Visible = true;
        }
      }      
      if (Enemy != null)
      {
        Enemy.Conceal();
      }
      foreach (PickupBase item in items)
      {
        item.Conceal(parentLevel);
      }
    }
  }
  
  public void Reconceal()
  {
    // Only demotes a cell currently in line of sight (2) to fog of war (1), then applies the same
    // fog, wall and conceal steps as Scout.
    if (revealLevel == 2)
    { 
      List<SpriteBase> revealSprites = GetSprites(SpriteLevel.Reveal);
      if (revealSprites.Count == 0)
      {
        HideCompletely();
        revealSprites = GetSprites(SpriteLevel.Reveal);
      }
      if (revealSprites.Count > 0)
      {
        SpriteBase revealSprite = revealSprites[0];
        revealSprite.SetColor(new Color(1, 1, 1, 0.75f));
      }
      revealLevel = 1;
      if (GetSprites(SpriteLevel.Wall).Count > 0)
      {
        foreach (SpriteBase spriteBase in GetSprites(SpriteLevel.Wall))
        {
          spriteBase.Visible = true;
        }
      }      
      if (Enemy != null)
      {
        Enemy.Conceal();
      }
      foreach (PickupBase item in items)
      {
        item.Conceal(parentLevel);
      }
    }
	}
  
  public void AddSprite(SpriteBase _sprite, SpriteLevel _level)
  {
    sprites.Add(new KeyValuePair<SpriteLevel, SpriteBase>(_level, _sprite));
    parentLevel.AddChild(_sprite);
    // Parsing the enum's own name yields its underlying integer, so z is the level's numeric
    // value.
    float z = (int)Enum.Parse(typeof(SpriteLevel), _level.ToString());
    // depthMod divides 0.8 by the total number of sprites in the cell, not just this level.
    // Sprites of one level therefore spread downward from z by less than 0.8 and never reach the
    // next integer level. Example: with five sprites in the cell, two of them Wall, the first Wall
    // sprite gets the Wall value and the second that value minus 0.16.
    float depthMod = (0.8f / sprites.Count);
    // Every sprite of the same level is repositioned in insertion order, because adding one
    // changes depthMod for all of them.
    foreach (KeyValuePair<SpriteLevel, SpriteBase> pair in sprites)
    {
        if (pair.Key == _level)
        {
          pair.Value.transform.localPosition = new Vector3(position.x, position.y, z);
          z -= depthMod;        
        }
    }    
  }
  
  /// <summary>
  /// Builds a new list on each call, in insertion order; the list is empty when the level has no
  /// sprites.
  /// </summary>
  public List<SpriteBase> GetSprites(SpriteLevel _level)
  {
    List<SpriteBase> foundSprites = new List<SpriteBase>();
    foreach (KeyValuePair<SpriteLevel, SpriteBase> pair in sprites)
    {
      if (pair.Key == _level)
      {
        foundSprites.Add(pair.Value);
      }
    }
    return foundSprites;
  }
  
  public void RemoveSprite(SpriteBase _currentSprite)
  {
    // Removes and destroys every entry holding this sprite; i is stepped back after RemoveAt so
    // the element shifted into slot i is not skipped.
    for (int i=0; i < sprites.Count; i++)
    {
      if (sprites[i].Value == _currentSprite)
      {
        sprites[i].Value.Destroy();
        sprites.RemoveAt(i);
        i--;
      }
    }
  }
  
  public void RemoveSprite(SpriteLevel _currentlevel)
  {
    for (int i=0; i < sprites.Count; i++)
    {
      if (sprites[i].Key == _currentlevel)
      {
        // Entries at this level are removed from the list even when their sprite is null; only
        // non-null sprites are destroyed.
        if (sprites[i].Value != null)
        {
          sprites[i].Value.Destroy();
        }
        sprites.RemoveAt(i);
        i--;
      }
    }
  }

  public void ClearSprites()
  {
    // Only the Effects, Wall and Floor levels are cleared; the Reveal fog sprite and any other
    // levels stay.
    RemoveSprite(SpriteLevel.Effects);
    RemoveSprite(SpriteLevel.Wall);
    RemoveSprite(SpriteLevel.Floor);
  }
}
