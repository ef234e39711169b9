/// <summary>
/// Grants a conversion bonus percentage, 10 by default or the value passed to the second
/// constructor, which is formatted into the long description. Apply registers a
/// ConversionBonusHandler, plays a buff sound and queues an animation at the player's grid cell
/// only when GameManager.player exists, while base.Apply runs in every case. CombineEffect adds the
/// other effect's percentage and caps the sum at 100, so 60 plus 50 gives 100. SplitEffect
/// subtracts it and removes the ConversionBonusEffect type from the manager at zero or below,
/// otherwise refreshing the texts. Both methods cast their argument to ConversionBonusEffect.
/// </summary>
public class ConversionBonusEffect : AppliedEffect
{
	public int bonusPercent;

	public ConversionBonusEffect(EffectManager _effectManager) : base(_effectManager)
	{
		bonusPercent = 10;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), bonusPercent);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
		spriteNum = 13335;
	}

	public ConversionBonusEffect(EffectManager _effectManager, int _bonusPercent) : base(_effectManager)
	{
		bonusPercent = _bonusPercent;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), bonusPercent);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
		spriteNum = 13335;
	}

	public override void Apply()
	{
		if (GameManager.player != null)
		{
			EventManager.AddHandler(new ConversionBonusHandler());
			EventManager.AddEvent(new AudioBuffEvent(0f));
			EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), 0.01f));
		}

		base.Apply();
	}

	public override void CombineEffect(AppliedEffect _effect)
	{
		bonusPercent += ((ConversionBonusEffect)_effect).bonusPercent;
		if (bonusPercent > 100)
		{
			bonusPercent = 100;
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), bonusPercent);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
	}

	public override void SplitEffect(AppliedEffect _effect)
	{
		UnityEngine.Debug.Log("Holy FUCK! Who is trying to split conversion bonus effects and FOR THE LOVE OF BINLOR, WHY?");
		bonusPercent -= ((ConversionBonusEffect)_effect).bonusPercent;
		if (bonusPercent <= 0)
		{
			effectManager.RemoveEffect(typeof(ConversionBonusEffect));
		}
		else
		{
			Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), bonusPercent);
			ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
		}
	}
}
