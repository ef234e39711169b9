/// <summary>
/// Same as the trigger-based naga event, except item is an EnemyBase; storeEvent off, same ToString
/// phrase.
/// </summary>
public class FindNagaEvent1 : GameEvent
{
    public EnemyBase item;

    public FindNagaEvent1(EnemyBase _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found the naga commander ";
    }
}
