/*
 * Draws a translucent marker on one grid cell and registers a reveal handler for it, and Kill
 * removes both. The constructor sets position and level, then builds the graphic through the
 * virtual SetupGraphic, then registers the handler.
 */
using UnityEngine;

public class GenericPickupIndicator
{
    protected SpriteBase graphic;
    protected int gridPosX;
    protected int gridPosY;
    protected GridLevel parentLevel;
    protected GameEventHandler revealHandler;

    /// <summary>
    /// Leaves all fields unset, so a subclass that uses it must assign position and level and call
    /// SetupGraphic itself.
    /// </summary>
    public GenericPickupIndicator() { }

    public GenericPickupIndicator(GridLevel _parentLevel, int _gridPosX, int _gridPosY)
    {
        gridPosX = _gridPosX;
        gridPosY = _gridPosY;
        parentLevel = _parentLevel;
        SetupGraphic(_parentLevel);
        revealHandler = new GenericPickupIndicatorRevealHandler(this);
        EventManager.AddHandler(revealHandler);
    }

    public GridLevel ParentLevel
    {
        get { return parentLevel; }
    }

    public int GridPosX
    {
        get { return gridPosX; }
    }

    public int GridPosY
    {
        get { return gridPosY; }
    }

    protected virtual void SetupGraphic(GridLevel _parentLevel)
    {
        graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3086, 1f, 1f);
        _parentLevel.AddChild(graphic);
        // The marker is drawn at 55% opacity, with the grid coordinates as local x and y and z
        // fixed at -2.2.
        graphic.SetColor(new Color(1f, 1f, 1f, 0.55f));
        graphic.transform.localPosition = new Vector3(gridPosX, gridPosY, -2.2f);
    }

    public virtual void Kill()
    {
        // Kill expects a graphic from SetupGraphic. The handler is null-checked because it is
        // cleared once removed.
        graphic.Destroy();
        graphic = null;
        if (revealHandler != null)
        {
            EventManager.RemoveHandler(revealHandler);
            revealHandler = null;
        }
    }
}
