/*
 * An altar placed on a level for one god. It registers itself with that god and tracks active and
 * desecrated states. Activate, Deactivate and Desecrate each change the state flags and
 * spriteNumber, then rebuild the graphic through RefreshSprite when a graphic already exists.
 * RefreshSprite relies on SetupGraphic to draw the god sprite plus the tileset's plinth. Conceal
 * hides the altar behind a generic indicator.
 */
using UnityEngine;

public class AltarInteraction : PickupBase
{
    public GodBase god;
    public bool isDesecrated;
    public bool isActive;

    public AltarInteraction(GridLevel _parentLevel, GodBase _god)
        : base(_parentLevel)
    {
        god = _god;
        god.AddAltar(this);
        spriteNumber = god.SpriteNumber;
        pickupEventType = typeof(UIAddAltarPanel);
        depthPriority = 30;
        isDesecrated = false;
        isActive = false;
        Setup();
    }

    public void RefreshSprite()
    {
        if (graphic != null)
        {
            Vector3 position = graphic.LocalPosition;
            // The old graphic is passed to Kill before SetupGraphic builds a new one from the
            // current spriteNumber. The new graphic is then reattached to parentLevel and put back
            // at the altar's grid cell.
            Kill();
        }
        SetupGraphic();
        parentLevel.AddChild(graphic);
        graphic.transform.localPosition = new Vector3(gridX, gridY, 0);
    }

    protected override void SetupGraphic()
    {
        base.SetupGraphic();
        SpriteBase plinth = this.parentLevel.Tileset.GetCustomTile(CustomTileGraphic.AltarPlinth);
        // When the tileset gives no AltarPlinth tile, the altar is drawn without a plinth.
        if (plinth != null)
        {
            graphic.AddChild(plinth);
            plinth.transform.localPosition = new Vector3(0, 0, 0.01f);
        }
    }

    public void Activate()
    {
        isActive = true;
        // The active look uses the sprite number one above the god's base number, and Deactivate
        // restores the base number. With no graphic yet, only spriteNumber is stored.
        spriteNumber = god.SpriteNumber + 1;
        if (graphic != null)
        {
            RefreshSprite();
        }
    }

    public void Deactivate()
    {
        isActive = false;
        spriteNumber = god.SpriteNumber;
        if (graphic != null)
        {
            RefreshSprite();
        }
    }

    public void Desecrate()
    {
        // Desecration also clears isActive and switches to a fixed sprite number that does not
        // depend on the god.
        isDesecrated = true;
        isActive = false;
        spriteNumber = 16402;
        if (graphic != null)
        {
            RefreshSprite();
        }
    }

    public override string ToString()
    {
        return "Altar: " + god.Name;
    }

    public InfoPanelBase CreateInfoPanel()
    {
        AltarInfoPanel info = AltarInfoPanel.CreateNew(this);
        return info;
    }

    public override void Conceal(GridLevel _parentLevel)
    {
        // Needs an existing graphic, since it is hidden without a null check. The
        // GenericAltarIndicator is created at the altar's cell and kept in scoutIndicator.
        scoutIndicator = new GenericAltarIndicator(_parentLevel, gridX, gridY);
        graphic.Visible = false;
    }
}
