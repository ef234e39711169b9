/*
 * Defines a corrosive enemy that uses the serpent head sprite.
 */
using UnityEngine;

public class Rusalka : EnemyBase
{
    public Rusalka(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Rusalka");
        spriteNumber = (int)ESpriteIndex.SerpentHead;
        hueShift = 0.5f;
        Effects.AddEffect(typeof(CorrosiveEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // The factor of 1 keeps the base maximum, and health is refilled to it.
        this.HealthMax = (int)((float)this.HealthMax * 1f);
        Health = this.HealthMax;
    }
}
