/// <summary>
/// Shows a resist percentage, 5 by default or the value passed in. The number goes into
/// ShortDescription rather than Description, so it appears in the text mesh and in the tooltip's
/// first line.
/// </summary>
public class StoneHeartBoonEffect : AppliedEffect {//Get a + 5% magic resist, stackable
    private int resistPercent;


    public StoneHeartBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        resistPercent = 5;
        UpdateDescription();
        spriteNum = 6177;
    }
    public StoneHeartBoonEffect(EffectManager _effectManager, int _resistPercent) : base(_effectManager) {
        resistPercent = _resistPercent;
        UpdateDescription();
        spriteNum = 6177;
    }

    private void UpdateDescription()
    {
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonStoneHeart"), resistPercent);
    }
}
