/*
 * Defines a blob with base stats and a physical resistance built with 60 and 100, reusing the easy
 * blob's name key.
 */
using UnityEngine;

public class GoldSorcererGooBlob : EnemyBase
{
    public GoldSorcererGooBlob(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasySorcererGooBlob");
        spriteNumber = (int)ESpriteIndex.AcidBlob;
        hueShift = 0.3f;
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 60f, 100));

    }
}
