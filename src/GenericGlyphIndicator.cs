/// <summary>
/// A pickup marker that draws sprite 1037 (1024 + 13) in place of the default, and is otherwise set
/// up and revealed like its base.
/// </summary>
public class GenericGlyphIndicator : GenericPickupIndicator
{
    /// <summary>
    /// This uses the parameterless base constructor and repeats the setup itself. The grid position
    /// must be set before SetupGraphic, which places the sprite at it.
    /// </summary>
    public GenericGlyphIndicator(GridLevel _parentLevel, int _gridPosX, int _gridPosY)
    {
        gridPosX = _gridPosX;
        gridPosY = _gridPosY;
        parentLevel = _parentLevel;
        SetupGraphic(_parentLevel);
        revealHandler = new GenericPickupIndicatorRevealHandler(this);
        EventManager.AddHandler(revealHandler);
    }

    protected override void SetupGraphic(GridLevel _parentLevel)
    {
        graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((1024 + 13), 1f, 1f);
        _parentLevel.AddChild(graphic);
        graphic.SetColor(new UnityEngine.Color(1f, 1f, 1f, 0.55f));
        graphic.transform.localPosition = new UnityEngine.Vector3(gridPosX, gridPosY, -2.2f);
    }
}
