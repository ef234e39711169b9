/*
 * Holds the fixed display texts of a player class and the virtual hooks that a subclass overrides
 * to set up stats and handlers and to add damage against a given enemy. The constructor stores the
 * texts and derives the sprite number. GetSprite resolves that number through the sprite loader on
 * each call. In this base class the hooks do nothing and the damage bonus is zero.
 */
using UnityEngine;

public class PlayerClass
{
    protected string name;
    protected string portraitName;
    protected string buildingName;
    protected string description;
    protected string flavourText;
    protected string overlayTexture;
    protected int spriteNumber;
    protected bool showCodex;

    public PlayerClass(string _name, string _description, string _flavourText, string _overlayTexture, int _spriteNumber)
    {
        name = _name;
        portraitName = "Fighter";
        description = _description;
        flavourText = _flavourText;
        overlayTexture = _overlayTexture;
        // The 4096 bit is ORed into the given number, so 5 becomes 4101, and a number that already
        // has that bit set stays unchanged.
        spriteNumber = 4096 | _spriteNumber;
        showCodex = true;
    }

    public string PortraitName
    {
        get { return portraitName; }
    }

    public string Name
    {
        get { return name; }
    }

    public string BuildingName
    {
        get { return buildingName; }
    }

    public string Description
    {
        get { return description; }
    }

    public string FlavourText
    {
        get { return flavourText; }
    }

    public string OverlayTexture
    {
        get { return overlayTexture; }
    }

    public int SpriteNumber
    {
        get { return spriteNumber; }
    }

    public bool ShowCodex
    {
        get { return showCodex; }
    }

    public virtual void SetupStats(PlayerObject _player) {}

    public virtual void SetupHandlers(PlayerObject _player) {}

    public virtual float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy)
    {
        return 0f;
    }

    public virtual SpriteBase GetSprite()
    {
        return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, 1f, 1f);
    }
}
