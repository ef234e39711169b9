/// <summary>
/// Adds nothing to AppliedEffect; its constructor only loads the Berserker Spellkill localized long
/// and short texts and sets a sprite.
/// </summary>
public class BerserkerSpellkillEffect : AppliedEffect
{
	public BerserkerSpellkillEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Berserker_Spellkill");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Berserker_Spellkill");
		spriteNum = 6163;
	}
}
