/// <summary>
/// Carries the EnemyBase actor spoken to, with storeEvent off; ToString appends a fixed "watcher"
/// phrase to base text.
/// </summary>
public class AvatarWatcherEvent : GameEvent
{
    public EnemyBase actor;

    public AvatarWatcherEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "spoke to mysterious watcher ";
    }
}
