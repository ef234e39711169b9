/// <summary>
/// Identifies one cell to reveal by GridLevel and x/y, plus two regeneration flags for player and
/// enemy.
/// </summary>
public class RevealEvent : GameEvent
{
    public GridLevel grid;
    public int xGridPos;
    public int yGridPos;
    public bool regenPlayer;
    public bool regenEnemy;

    /// <summary>
    /// Short form: regenPlayer and regenEnemy both default to true.
    /// </summary>
    public RevealEvent(GridLevel _grid, int _xGridPos, int _yGridPos)
    {
        grid = _grid;
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
        regenPlayer = true;
        regenEnemy = true;
    }

    /// <summary>
    /// Full form lets the caller turn either flag off, e.g. (grid, 2, 3, false, true) keeps only
    /// enemy regeneration enabled.
    /// </summary>
    public RevealEvent(GridLevel _grid, int _xGridPos, int _yGridPos, bool _regenPlayer, bool _regenEnemy)
    {
        grid = _grid;
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
        regenPlayer = _regenPlayer;
        regenEnemy = _regenEnemy;
    }
}
