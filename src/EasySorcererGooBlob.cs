/*
 * Defines a blob with base stats and a physical resistance built with 40 and 100.
 */
using UnityEngine;

public class EasySorcererGooBlob : EnemyBase
{
    public EasySorcererGooBlob(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasySorcererGooBlob");
        spriteNumber = (int)ESpriteIndex.AcidBlob;
        hueShift = 0.3f;
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 40, 100));
    }
}
