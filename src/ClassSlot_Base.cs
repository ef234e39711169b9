/*
 * Slot priced at 25 and not freeable that shows a player class. It builds an instance of the given
 * type to read its sprite, name and flavour text.
 */
using System;

public class ClassSlot_Base : OccupiedSlot
{
    public int classSprite;

    public ClassSlot_Base(Type _classType)
    {
        cost = 25;
        freeable = false;

        // The type needs a public parameterless constructor and must be a PlayerClass, or this
        // line throws.
        PlayerClass pClass = (PlayerClass)_classType.GetConstructor(Type.EmptyTypes).Invoke(null);

        classSprite = pClass.SpriteNumber;

        listText = pClass.Name;
        toolTip = pClass.FlavourText;
    }

    public override int GetSpriteNumber()
    {
        return classSprite;
    }
}
