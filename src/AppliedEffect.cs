/*
 * Base class for effects. It keeps a stack count that Apply and Remove change, the effect's texts
 * and a sprite number, and builds its UI pieces only when first asked. GetSprite and
 * GetShortDescription create the sprite, with a tooltip button as its child, and the text mesh on
 * first request. They return the same objects until ClearElements destroys them. The Description
 * and ShortDescription setters refresh the tooltip, using the verbose flag last passed to
 * GetSprite. Subclasses set their text and sprite number in their constructors and may override
 * Apply, Remove, CombineEffect and SplitEffect.
 */
using UnityEngine;

public class AppliedEffect
{
    protected int effectCount; //How many effects are they currently experiencing?

    private string description;
    private string shortDescription;
    private string codexDescription;
    private string codexShortDescription;

    protected int spriteNum;
    protected SpriteBase effectSprite;

    protected TextMeshBase effectShortDescription;

    protected EffectManager effectManager;

    protected ButtonBase spriteButton;

    protected bool verboseMode;

    protected bool visible;
    protected bool showCodex;

    public AppliedEffect(EffectManager _effectManager)
    {
        effectCount = 0;
        description = string.Empty;
        shortDescription = string.Empty;
        effectManager = _effectManager;
        // Subclass constructors overwrite this default, and they run before any sprite can be
        // built from it.
        spriteNum = 6144;
        verboseMode = false;
        visible = true;
        spriteButton = null;
        effectShortDescription = null;
        showCodex = true;
    }

    public bool Visible { get { return visible; } }
    public int EffectCount { get { return effectCount; } }
    public int SpriteNum { get { return spriteNum; } }
    public string Description { get { return description; } set { description = value; UpdateTooltipText(verboseMode); } }
    /// <summary>
    /// The mesh is rewritten only when it already exists and the value actually differs, but the
    /// tooltip is refreshed either way.
    /// </summary>
    public string ShortDescription { get { return shortDescription; } set { string prevShortDesc = shortDescription; shortDescription = value;    //This line added for lazy description evaluation (e.g. to display numbers for Stone Skin)
                                                                                                                                                       if (effectShortDescription != null && prevShortDesc != shortDescription) { effectShortDescription.Text = shortDescription; } UpdateTooltipText(verboseMode); } }
    public string CodexDescription { get { if (codexDescription != null) { return codexDescription; } return Description; } }
    public string CodexShortDescription { get { if (codexShortDescription != null) { return codexShortDescription; } return ShortDescription; } }
    public bool ShowCodex { get { return showCodex; } }

    public SpriteBase GetSprite(bool _verbose)
    {
        // The flag is stored even when the sprite already exists, so later text changes build the
        // tooltip with the newest verbose setting.
        verboseMode = _verbose;
        if (effectSprite == null)
        {
            CreateSprite(verboseMode);
        }
        return effectSprite;
    }

    public TextMeshBase GetShortDescription()
    {
        if(effectShortDescription == null)
        {
            CreateShortDescription();
        }
        return effectShortDescription;
    }

    public void ClearElements()
    {
        if(effectSprite != null)
        {
            effectSprite.Destroy();
            effectSprite = null;
        }
        if(effectShortDescription != null)
        {
            effectShortDescription.Destroy();
            effectShortDescription = null;
        }
    }

    public virtual void Apply()
    {
        effectCount = effectCount + 1;
    }
    public virtual void Remove()
    {
        // The count is not clamped, so it can go below zero. BoonEffectManager treats any count at
        // or below zero as ready to remove.
        effectCount = effectCount - 1;
    }

    protected virtual void CreateSprite(bool _verbose)
    {
        // 2/3 is about 0.667 units on each side, used for both the sprite and its button.
        float spriteSize = (2.0f / 3.0f);
        effectSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNum, spriteSize, spriteSize);

        string spriteMat = "textures/EffectSheet";
        spriteButton = ButtonBase.CreateNew(spriteSize, spriteSize, spriteMat, spriteMat, spriteMat, new Vector4(1, 1, 21, 21));

        // This call is needed here because the text setters that ran in the constructor found
        // spriteButton still null and returned early.
        UpdateTooltipText(_verbose);

        effectSprite.AddChild(spriteButton);

        spriteButton.transform.localPosition = new Vector3(0, 0, 1);
    }

    private void UpdateTooltipText(bool _verbose)
    {
        if(spriteButton == null)
        {
            return;
        }

        // Verbose mode shows the long description alone. Otherwise, with short "A" and long "B",
        // the tooltip reads A, then a newline, then B.
        if(_verbose)
        {
            spriteButton.ToolTip = description;
        } else
        {
            spriteButton.ToolTip = shortDescription + "\n" + description;
        }
    }

    protected virtual void CreateShortDescription()
    {
        effectShortDescription = TextMeshBase.CreateNew();
        effectShortDescription.Text = shortDescription;
    }

    public virtual void CombineEffect(AppliedEffect _effect)
    {
        //Each Effect can choose to handle being combined with another instance of itself with the same type
        // or it will keep a count and not allow multiple effects to be added
    }

    public virtual void SplitEffect(AppliedEffect _effect)
    {
        //Each Effect can choose to handle splitting with another instance of itself with the same type
    }
}
