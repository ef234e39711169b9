/// <summary>
/// Boon effect that fills only its short description from localized text, plus a sprite.
/// </summary>
public class PetitionBoonEffect : AppliedEffect
{
    public PetitionBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        ShortDescription = TextManager.getTextManager().GetText("EffectDescription_BoonPetition");
        spriteNum = 6153;
    }
}
