/// <summary>
/// Sets only a sprite at construction, so both description texts are first built in Apply, after
/// base.Apply, from effectCount, and they are rebuilt the same way after base.Remove. Apply also
/// plays a corrosion sound when the affected entity flags include Player.
/// </summary>
public class CursedEffect : AppliedEffect
{
	public CursedEffect(EffectManager _effectManager) : base(_effectManager)
	{
		spriteNum = 6151;
	}

	public override void Apply()
	{
		base.Apply();
		if ((effectManager.AffectedEntity & Affects.Player) > Affects.None)
		{
			EventManager.AddEvent(new AudioCorrosionEvent(0f, true));
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CursedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CursedEffect"), effectCount);
	}

	public override void Remove()
	{
		base.Remove();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CursedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CursedEffect"), effectCount);
	}
}
