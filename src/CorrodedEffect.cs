/// <summary>
/// Shows a stack count in both description texts, which start formatted with 1 and are rebuilt from
/// effectCount after base.Apply and after base.Remove, so they show whatever count the base class
/// leaves. Apply also plays a corrosion sound when the affected entity flags include Player, and
/// sends a codex entry event carrying this effect's ToString() value.
/// </summary>
public class CorrodedEffect : AppliedEffect
{
	public CorrodedEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CorrodedEffect"), 1);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrodedEffect"), 1);
		spriteNum = 6148;
	}

	public override void Apply()
	{
		base.Apply();
		if ((effectManager.AffectedEntity & Affects.Player) > Affects.None)
		{
			EventManager.AddEvent(new AudioCorrosionEvent(0f, true));
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CorrodedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrodedEffect"), effectCount);
		EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));
	}

	public override void Remove()
	{
		base.Remove();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CorrodedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrodedEffect"), effectCount);
	}
}
