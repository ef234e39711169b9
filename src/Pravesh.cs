/*
 * Zombie with its own name that drops elven boots; everything else comes from Zombie.
 */
using UnityEngine;

public class Pravesh : Zombie {
    
    // -------------------------------------------------------------------------

    public Pravesh( int _level ) : base ( _level ) {

        name = textManager.GetText("EnemyName_Pravesh");
        dropItem = new ElvenBootsItem();
    }
}
