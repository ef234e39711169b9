/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class MonsterHealBoonEffect : AppliedEffect
{
    public MonsterHealBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMonsterHeal");
        spriteNum = 6170;
    }
}
