/*
 * Declares an InfoPanelBase subclass that adds only an empty constructor.
 */
using UnityEngine;

public class CodexLorePiece: InfoPanelBase
{
    public CodexLorePiece() {

    }
}
