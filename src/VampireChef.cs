/*
 * Vampire with its own name that drops a recipe scroll.
 */
using UnityEngine;

public class VampireChef : Vampire {

    // -------------------------------------------------------------------------

    public VampireChef(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_VampireChef");

        dropItem = new RecipeScrollItem();
    }
}
