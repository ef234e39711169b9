/// <summary>
/// Records an EnemyBoss and the GridPos it moved to; storeEvent stays default, and ToString appends
/// pos through its own ToString.
/// </summary>
public class MinotaurMoveEvent : GameEvent
{
    public GridPos pos;

    public EnemyBoss minos;

    public MinotaurMoveEvent(EnemyBoss _minos, GridPos _pos)
    {
        minos = _minos;
        pos = _pos;
    }

    public override string ToString()
    {
        return base.ToString() + " minotaur moved to " + pos;
    }
}
