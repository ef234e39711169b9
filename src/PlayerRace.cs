/*
 * Holds the display data of a player race and its conversion value, and offers virtual hooks for a
 * subclass to override. SetupStats copies the conversion value onto the player's
 * ConversionThreshold, so an override that skips the base call loses it. The other hooks do
 * nothing, and the damage result is zero.
 */
using UnityEngine;

public class PlayerRace
{
    protected string name;
    protected string portraitName;
    protected string description;
    protected string overlayTexture;
    protected string sheetName;
    protected int conversionValue;
    protected int spriteNum;
    protected SpriteSheets sheet;
    protected bool showCodex;

    public PlayerRace(string _name, string _description, string _overlayTexture, int _conversionValue)
    {
        name = _name;
        portraitName = "Human";
        conversionValue = _conversionValue;
        // The given description is used as a format string, so with a {0} placeholder and a value
        // of 3 the stored text shows 3 in its place.
        description = string.Format(_description, conversionValue);
        overlayTexture = _overlayTexture;
        showCodex = true;
    }

	public int SpriteNum
	{
		get { return spriteNum; }
	}

	public string PortraitName
    {
        get { return portraitName; }
    }

    public string Name
    {
        get { return name; }
    }

    public string SheetName
    {
        get { return sheetName; }
    }

    public string Description
    {
        get { return description; }
    }

    public string OverlayTexture
    {
        get { return overlayTexture; }
    }

    public SpriteSheets Sheet
    {
        get { return sheet; }
    }

    public bool ShowCodex
    {
        get { return showCodex; }
    }

    public virtual void SetupStats(PlayerObject _player)
    {
        _player.ConversionThreshold = conversionValue;
    }

    public virtual void SetupHandlers(PlayerObject _player) {}

    public virtual float CalcDamage(PlayerObject _player, EnemyBase _enemy)
    {
        return 0f;
    }
}
