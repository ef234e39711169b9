/*
 * Defines a corrosive, magic-damage blob whose maximum health is 85 percent of the base value.
 */
using UnityEngine;

public class AcidBlob : EnemyBase
{
    public AcidBlob(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_AcidBlob");
        spriteNumber = (int)ESpriteIndex.AcidBlob;
        hueShift = 0.84f;
        Effects.AddEffect(typeof(CorrosiveEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // The cast truncates: 100 becomes 85, and 7 becomes 5 because 5.95 is cut down.
        HealthMax = (int)(HealthMax * 0.85f);
        Health = HealthMax;
    }
}
