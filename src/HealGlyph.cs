/*
 * A 5-mana glyph cast through LoadHealGlyphEvent that lists PoisonPlayerEffect among its removed
 * effects and fills its explanation with a heal figure based on level.
 */
using UnityEngine;

public class HealGlyph : GlyphItem
{
    public HealGlyph()
        : base(0, 100, 5, typeof(LoadHealGlyphEvent), TextManager.getTextManager().GetText("InvItemName_HealGlyph"), "G_Heal")
    {
        spendManaImmediately = false;
        spriteNumber = 1028;
        description = TextManager.getTextManager().GetText("InvItemDescription_HealGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_HealGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_HealGlyph");
        RemovedEffects.AddEffect(typeof(PoisonPlayerEffect));
    }

    public override string Explanation
    {
        get
        {
            if (owner != null)
            {
                // The class is read from GameManager.player while the level comes from owner: a
                // level 6 Paladin shows 30 and any other class shows 24, and with no owner it
                // shows 4.
                if (GameManager.player.Class.GetType() == typeof(ClassPaladin))
                {
                    return string.Format(explanation, owner.Level * 5);
                }
                else
                {
                    return string.Format(explanation, owner.Level * 4);
                }
            }
            return string.Format(explanation, 4);
        }
    }

    public override void MouseOverItem()
    {
        base.MouseOverItem();
        // This adds a simulated LoadHealGlyphEvent on top of the simulated mana event that the
        // base hover queues.
        EventManager.AddSimulatedEvent(new LoadHealGlyphEvent(owner, this));
    }
}
