/*
 * Each mana spend above 2 adds 0.05 to the fire heart's health charge, which is capped at 1.0.
 * ConversionValue is then set to floor(50 × charge), clamped to 1–50.
 */
using UnityEngine;

public class FireHeartHandler : GameEventHandler
{

    private FireHeartItem item;

    public FireHeartHandler(FireHeartItem _item) : base(5)
    {
        typeList.Add(typeof(SpendManaSuccessEvent));
        item = _item;
    }
    
    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        if(_event.manaCost > 2)
        {
            item.healthCharge += 0.05f;
            if (item.healthCharge > 1.0f)
            {
                item.healthCharge = 1.0f;
            }
            item.SetExplanation();
            // For example, a charge of 0.05 gives floor(2.5) = 2, and a full charge of 1.0 gives
            // 50.
            item.ConversionValue = Mathf.FloorToInt(50.0f * item.healthCharge);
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
