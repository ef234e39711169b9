/// <summary>
/// Holds description text only.
/// </summary>
public class StoneSoupBoonEffect : AppliedEffect {//if you use a stoneskin glyph, gain 15 lifesteal
    public StoneSoupBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonStoneSoup");
        spriteNum = 6175;
    }
}
