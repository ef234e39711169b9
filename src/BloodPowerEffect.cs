/// <summary>
/// Sends an AudioBuffEvent with 0 to EventManager when applied and an AudioDebuffEvent with 0 when
/// removed, in each case before the base class changes the count.
/// </summary>
public class BloodPowerEffect : AppliedEffect {
    public BloodPowerEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BloodPowerEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BloodPowerEffect");
        spriteNum = 6147;
    }

    public override void Apply()
    {
        EventManager.AddEvent(new AudioBuffEvent(0f));
        base.Apply();
    }

    public override void Remove()
    {
        EventManager.AddEvent(new AudioDebuffEvent(0f));
        base.Remove();
    }
}
