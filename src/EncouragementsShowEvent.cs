/*
 * Carries an exitGame flag with the request to show the encouragements panel, and its ToString
 * appends a fixed label to the base text.
 */
using UnityEngine;

public class EncouragementsShowEvent : GameEvent
{
    public bool exitGame;

    public EncouragementsShowEvent(bool _exitGame)
    {
        exitGame = _exitGame;
    }

    public override string ToString()
    {
        return base.ToString() + "Show encouragements panel";
    }
}
