/// <summary>
/// Holds an EnemyBase in a field named item, with storeEvent off; ToString repeats the commander
/// phrase.
/// </summary>
public class FindNagaEvent2 : GameEvent
{
    public EnemyBase item;

    public FindNagaEvent2(EnemyBase _item)
    {
        item = _item;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found the naga commander ";
    }
}
