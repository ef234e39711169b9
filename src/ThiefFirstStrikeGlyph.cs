/*
 * Sets up a glyph tied to LoadFirstStrikeGlyphEvent that does not spend mana immediately and lists
 * OnceOffFirstStrikeEffect among its added effects.
 */
using UnityEngine;

public class ThiefFirstStrikeGlyph : GlyphItem
{
    public ThiefFirstStrikeGlyph()
      : base(0, 100, 7, typeof (LoadFirstStrikeGlyphEvent), TextManager.getTextManager().GetText("InvItemName_FirstStrikeGlyph"), "textures/G_FirstStrike")
    {
      this.spendManaImmediately = false;
      this.description = TextManager.getTextManager().GetText("InvItemDescription_FirstStrikeGlyph");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_FirstStrikeGlyph");
      // Only spriteNumber is set here, not SetAllSpriteNumbers as the inventory items use.
      this.spriteNumber = 1035;
      this.AddedEffects.AddEffect(typeof (OnceOffFirstStrikeEffect));
    }
  }
