/*
 * Keeps kingdom gold between zero and GoldMax. Setting or adding gold clamps the result to that
 * range, shows a speech bubble when the cap cut it, and refreshes the kingdom panel. Changing the
 * cap also reconfigures the upgrade of every Bank_lvl3 building and stops at 100000.
 */
using UnityEngine;

public class KingdomGoldHandler : GameEventHandler
{
    public KingdomGoldHandler()
        : base(1)
    {
        typeList.Add(typeof(SetKingdomGoldEvent));
        typeList.Add(typeof(AddKingdomGoldEvent));
        typeList.Add(typeof(SetKingdomGoldCapEvent));
    }

    public virtual void ProcessGameEvent(SetKingdomGoldEvent _event)
    {
        KingdomManager.kingdom.Gold = _event.gold;
        if (KingdomManager.kingdom.Gold < 0)
        {
            KingdomManager.kingdom.Gold = 0;
        }
        // Example: with GoldMax 5000, setting 6200 stores 5000 and shows the cap notice, while
        // setting -50 stores 0 with no notice.
        if (KingdomManager.kingdom.Gold > KingdomManager.kingdom.GoldMax)
        {
            KingdomManager.kingdom.Gold = KingdomManager.kingdom.GoldMax;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Kingdom_gold_cap_notify"), null, ImageAlign.left, new Vector2(17f, 1.5f), SpeechBubbleAlign.none, SpeechBubbleType.speech);
        }
        KingdomManager.interfaceManager.KingdomPanel.RefreshPanel();
    }

    public virtual void ProcessGameEvent(AddKingdomGoldEvent _event)
    {
        // A negative amount acts as a withdrawal, and the clamps below keep the total at zero or
        // more.
        KingdomManager.kingdom.Gold += _event.gold;
        if (KingdomManager.kingdom.Gold < 0)
        {
            KingdomManager.kingdom.Gold = 0;
        }
        if (KingdomManager.kingdom.Gold > KingdomManager.kingdom.GoldMax)
        {
            KingdomManager.kingdom.Gold = KingdomManager.kingdom.GoldMax;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Kingdom_gold_cap_notify"), null, ImageAlign.left, new Vector2(17f, 1.5f), SpeechBubbleAlign.none, SpeechBubbleType.speech);
        }
        KingdomManager.interfaceManager.KingdomPanel.RefreshPanel();
    }

    public virtual void ProcessGameEvent(SetKingdomGoldCapEvent _event)
    {
        KingdomManager.kingdom.GoldMax = _event.goldCap;
        foreach (BuildingBase _building in KingdomManager.kingdom.Buildings)
        {
            // This is an exact type match, so only Bank_lvl3 itself is updated, not a subclass.
            if (_building.GetType() == typeof(Bank_lvl3))
            {
                _building.UpgradeCost = KingdomManager.kingdom.GoldMax;
                _building.UpgradeSlots.Clear();
                // The offered upgrade is the current cap plus 20000. Example: a cap of 60000 gives
                // an upgrade cost of 60000 and a slot for 80000.
                _building.UpgradeSlots.Add(new BankSlot_GoldMax(KingdomManager.kingdom.GoldMax + 20000));
                // A cap of 100000 or more, such as 120000, clamps GoldMax to 100000 and removes
                // the upgrade slot. This clamp runs only inside the loop, so it applies only when
                // a Bank_lvl3 exists.
                if (KingdomManager.kingdom.GoldMax >= 100000)
                {
                    _building.CanUpgrade = false;
                    KingdomManager.kingdom.GoldMax = 100000;
                    _building.UpgradeSlots.Clear();
                }
            }
        }
    }
}
