/*
 * Carries world position, angle, text and delay for a fading text popup; one constructor takes a
 * world position directly, and the other converts a grid cell.
 */
using System;
using UnityEngine;

/// <summary>
/// Pops up a text field with the text scaling down and down opacity
/// </summary>
public class AnimTextFadeEvent : GameEvent
{
    public Vector3 position;
    public float angle;
    public String text;
    public float delay;

    public AnimTextFadeEvent(Vector3 _position, float _angle, String _text, float _delay)
    {
        delay = _delay;
        angle = _angle;
        text = _text;
        position = _position;
        storeEvent = false;       
    }

    public AnimTextFadeEvent(GridPos _position, float _angle, String _text, float _delay)
    {
        delay = _delay;
        text = _text;
        angle = _angle;
        // Offsets the cell by half a unit on x and y, fixes z at -3, and then adds the current
        // grid's transform position; cell (3,4) becomes (3.5,4.5,-3) plus that offset. This
        // requires GameManager.gridManager.CurrentGrid to exist when the event is constructed.
        position = new Vector3(_position.x + 0.5f, _position.y + 0.5f, -3f) + GameManager.gridManager.CurrentGrid.transform.position;
        storeEvent = false;
    }
}
