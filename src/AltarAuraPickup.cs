/*
 * A sparkle marker tied to one altar. The root sprite is a fully transparent blank, and a single
 * halo child carries the visible part: it is tinted with the altar's god's GlowColor and jittered
 * by up to 0.1 around (0.25, 0.25).
 */
using System;
using UnityEngine;

public class AltarAuraPickup : PickupBase
{
    AltarInteraction altar;
    public AltarAuraPickup(AltarInteraction _altar)
        :
        base()
    {
        spriteNumber = 11264;
        pickupEventType = typeof(AltarAuraPickupEvent);
        depthPriority = 10;
        altar = _altar;

        Setup();
    }

    protected override void SetupGraphic()
    {
        graphic = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        graphic.SetColor(new Color(1, 1, 1, 0));

        SpriteBase halo = SpriteLoader.GetSpriteLoader().CreateSprite("textures/particles/sparkleParticle", 64, 64, 0.4f, 0.4f);
        halo.SetColor(this.altar.god.GlowColor);
        graphic.AddChild(halo);
        halo.transform.localPosition = new Vector3(0.25f + UnityEngine.Random.Range(-0.1f, 0.1f),
            0.25f + UnityEngine.Random.Range(-0.1f, 0.1f), -1.98f);
    }

    /// <summary>
    /// Left empty, so unlike AltarInteraction.Conceal it neither hides the graphic nor creates a
    /// scout indicator.
    /// </summary>
    public override void Conceal(GridLevel _parentLevel)
    {
        //Never conceals
    }
}
