/// <summary>
/// Sets only its description and sprite number, so stacking relies on the inherited count alone.
/// </summary>
public class StoneFistBoonEffect : AppliedEffect {//Get a +1 unarmed!
    public StoneFistBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonStoneFist");
        spriteNum = 6159;
    }
}
