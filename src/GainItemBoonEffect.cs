/// <summary>
/// Boon effect that names a gained item. Each constructor stores an item text key, either a fixed
/// default or the key passed in, before calling the helper. The helper looks up that key's
/// localized name and formats the name into the item gain template, so the key must be set first.
/// </summary>
public class GainItemBoonEffect : AppliedEffect
{
    string itemRef;

    public GainItemBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        itemRef = "InvItemName_TaurogBlade";
        UpdateDescription();
        spriteNum = 13320;
    }

    public GainItemBoonEffect(EffectManager _effectManager, string _itemRef) : base(_effectManager)
    {
        itemRef = _itemRef;
        UpdateDescription();
        spriteNum = 13320;
    }

    void UpdateDescription()
    {
        string itemString = TextManager.getTextManager().GetText(itemRef);
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonItemGain"), itemString);
    }
}
