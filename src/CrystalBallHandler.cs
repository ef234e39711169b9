/*
 * Counts each mana spend above 2 as a charge on the crystal ball and sets its ConversionValue to
 * 10 per charge, clamped to 1–50.
 */
using UnityEngine;

public class CrystalBallHandler : GameEventHandler
{

    private CrystalBallItem item;

    public CrystalBallHandler(CrystalBallItem _item) : base(5)
    {
        typeList.Add(typeof(SpendManaSuccessEvent));
        item = _item;
    }

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        // A cost of exactly 2 adds no charge.
        if(_event.manaCost > 2)
        {
            item.manaCharges++;
            item.SetExplanation();
            // For example, 3 charges give 30, while 6 charges give 60, which is clamped to 50.
            item.ConversionValue = (10 * item.manaCharges);
            if (item.ConversionValue > 50)
            {
                item.ConversionValue = 50;
            }
            if (item.ConversionValue < 1)
            {
                item.ConversionValue = 1;
            }
        }
    }
}
