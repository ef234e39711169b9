/*
 * Event pairing a PuzzleBase with an ExplorerPanel; ToString appends the puzzle's own ToString, so
 * it needs a non-null puzzle.
 */
using UnityEngine;

public class ConfirmPuzzleEvent : GameEvent 
{
	public PuzzleBase puzzle;
	public ExplorerPanel panel;
	public ConfirmPuzzleEvent(PuzzleBase _puzzle, ExplorerPanel _panel)
	{		
		puzzle = _puzzle;
		panel = _panel;
	}
	
	public override string ToString()
	{
		return base.ToString() + " confirming new puzzle selection " + puzzle.ToString();
	}
}
