/*
 * A monster blood pool with pickupEventType BloodPickupEvent. Its base sprite is made fully
 * transparent, and three splat sprites with random sprite numbers and offsets are added as
 * children to form the visible pool.
 */
using System;
using UnityEngine;

public class BloodPickup : PickupBase
{

    public BloodPickup()
        : base()
    {
        spriteNumber = 11264;
        pickupEventType = typeof(BloodPickupEvent);
        depthPriority = 100;
        Setup();
    }

    protected override void SetupGraphic()
    {
        base.SetupGraphic();
        graphic.SetColor(new Color(1, 1, 1, 0));
        SpriteBase sprite;
        int colorNum;
        for (int i = 0; i < 3; i++)
        {
            // colorNum falls in 0 to 4, because the integer upper bound is excluded. Each splat is
            // scaled to about two thirds (0.333 / 0.5) and offset by up to 1/3 on x and y.
            colorNum = UnityEngine.Random.Range(0, 5);
            sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(11264 | colorNum, 0.33333333f / 0.5f, 0.33333333f / 0.5f);
            graphic.AddChild(sprite);
            sprite.transform.localPosition = new Vector3(UnityEngine.Random.Range(0, 1.0f / 3), UnityEngine.Random.Range(0, 1.0f / 3), 0);

        }
    }

    public override string ToString()
    {
        return "A pool o' blood. Monster variety.";
    }
}
