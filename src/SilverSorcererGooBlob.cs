/*
 * Defines a blob with base stats and a physical resistance built with 50 and 100, using the easy
 * blob's name key.
 */
using UnityEngine;

public class SilverSorcererGooBlob : EnemyBase
{
    public SilverSorcererGooBlob(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasySorcererGooBlob");
        spriteNumber = (int)ESpriteIndex.AcidBlob;
        hueShift = 0.3f;
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));

    }
}
