/*
 * Holds a slice position either as a grid cell or as a world Vector3, depending on which
 * constructor ran.
 */
using UnityEngine;

/// <summary>
/// Slicing animation
/// </summary>
public class AnimSliceEvent : GameEvent
{
    public GridPos gridPosition;

    public float delay;
    public Vector3 truePosition;

    public AnimSliceEvent(GridPos _position, float _delay)
    {
        delay = _delay;
        // The grid constructor fills truePosition with (-2,-2,-2), and the vector constructor
        // fills gridPosition with a default GridPos, so only one field holds the given position.
        this.truePosition = new Vector3(-2, -2, -2);
        this.gridPosition = _position;
        storeEvent = false;
    }

    public AnimSliceEvent(Vector3 _position, float _delay)
    {
        delay = _delay;
        this.truePosition = _position;
        this.gridPosition = new GridPos();
        storeEvent = false;
    }
}
