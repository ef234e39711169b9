/*
 * Defines a corrosive blood-pool pickup whose pickupEventType is AcidBloodPickupEvent. Its graphic
 * is the base sprite with three splat sprites added as children, each picked and placed at random,
 * so pools differ from one another.
 */
using System;
using UnityEngine;

public class AcidBloodPickup : PickupBase
{

    public AcidBloodPickup()
        : base()
    {
        spriteNumber = 11270;
        pickupEventType = typeof(AcidBloodPickupEvent);
        depthPriority = 100;
        Setup();
    }

    protected override void SetupGraphic()
    {
        base.SetupGraphic();
        SpriteBase sprite;
        int colorNum;

        for (int i = 0; i < 3; i++)
        {
            // Integer Random.Range excludes its upper bound, so colorNum is 5, 6, 7 or 8. This
            // does not overlap the 0 to 4 used by BloodPickup.
            colorNum = UnityEngine.Random.Range(5, 9);
            sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(11264 | colorNum, 0.33333333f / 0.5f, 0.33333333f / 0.5f);
            graphic.AddChild(sprite);
            // Float Random.Range includes both ends, so each splat is offset between 0 and 1/3 on
            // x and y.
            sprite.transform.localPosition = new Vector3(UnityEngine.Random.Range(0, 1.0f / 3), UnityEngine.Random.Range(0, 1.0f / 3), 0);

        }
    }

    public override string ToString()
    {
        return "A pool o' corrosive blood. Monster variety.";
    }

}
