/// <summary>
/// Holds the data every accolade shares: a name, a description, a score and an AccoladesEnum flag.
/// Subclass constructors fill these in through the protected fields. From outside, only Score can
/// be changed after construction.
/// </summary>
public class AccoladeBase 
{
    protected string name;
    protected string description;
    protected SpriteBase graphic;
    protected int score;
    protected int spriteNumber;
    protected AccoladesEnum flagEnum;

    public AccoladeBase()
    {
        // Every accolade starts with this sprite number, and no accolade subclass here changes it.
        this.spriteNumber = 9224;
    }

    public string Name
    {
        get
        {
            return name;
        }
    }

    public string Description
    {
        get
        {
            return description;
        }
    }

    public SpriteBase Graphic
    {
        get
        {
            return graphic;
        }
    }

    public int Score
    {
        get
        {
            return score;
        }
        set
        {
            this.score = value;
        }
    }

    public AccoladesEnum FlagEnum
    {
        get 
        {
            return this.flagEnum;
        }
    }

    /// <summary>
    /// Asks the sprite loader again on each call for sprite spriteNumber, passing 1 for both float
    /// arguments, instead of returning the Graphic field.
    /// </summary>
    public SpriteBase GetSprite()
    {
        return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, 1f, 1f);
    }
}
