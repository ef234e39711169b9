/// <summary>
/// Sets only the short text, which the boon panel shows.
/// </summary>
public class BloodCurseBoonEffect : AppliedEffect {//you start to lose blood and can't go below 10%
    public BloodCurseBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        ShortDescription = TextManager.getTextManager().GetText("EffectDescription_BoonBloodCurse");
        spriteNum = 6153;
    }
}
