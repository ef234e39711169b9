/*
 * Defines a cowardly troll, shown with the ice troll name, with base stats and both physical and
 * magic resistance built with 100 and 100.
 */
using UnityEngine;

public class FrostCaveTroll : EnemyBase
{
    public FrostCaveTroll(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_IceTroll");
        spriteNumber = (int)ESpriteIndex.Troll;
        hueShift = 0.5f;
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 100, 100));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100, 100));
    }
}
