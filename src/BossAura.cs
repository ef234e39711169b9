/*
 * A half-transparent decorative tile with a null pickupEventType. Range(0, 4) picks one of four
 * sprite numbers when it is built, and the empty Conceal keeps it visible.
 */
using System;

using UnityEngine;
public class BossAura : PickupBase
{
    public BossAura()
        : base()
    {
        spriteNumber = 11264 | UnityEngine.Random.Range(0, 4);
        pickupEventType = null;
        depthPriority = 110;
        Setup();
    }
    protected override void SetupGraphic()
    {
        base.SetupGraphic();
        graphic.SetColor(new Color(1.0f, 1.0f, 1.0f, 0.5f));
    }
    public override void Conceal(GridLevel _parentLevel)
    {
    }
}
