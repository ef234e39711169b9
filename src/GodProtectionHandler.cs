/// <summary>
/// Takes the place of the regular GodHandler while it is active. When added, it stashes and removes
/// that handler and gives the player a GodProtectionEffect. On god anger it shows a forgiveness
/// message instead of a punishment and, if it stashed a handler, removes itself and restores that
/// handler.
/// </summary>
public class GodProtectionHandler : GodHandler {
    protected GameEventHandler oldGodHandler = null;

    public override void PreAdditionHook() {
        // A second copy removes itself at once if one is already registered.
        if (oldGodHandler == null) {
            GameEventHandler handler = EventManager.GetHandlerByType(typeof(GodProtectionHandler));
            if (handler != null) {
                EventManager.RemoveHandler(this);
                return;
            }
            oldGodHandler = EventManager.GetHandlerByType(typeof(GodHandler));
            if (oldGodHandler != null) {
                EventManager.RemoveHandler(oldGodHandler);
            }
            PlayerObject.GetPlayer().Effects.AddEffect(typeof(GodProtectionEffect));
        }
        base.PreAdditionHook();
    }

    public override void ProcessGameEvent(GodAngerEvent _event) {
        EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("God_Forgiveness")));
        if (oldGodHandler != null) {
            EventManager.RemoveHandler(this);
            GameManager.player.Effects.RemoveEffect(typeof(GodProtectionEffect));
            EventManager.AddHandler(oldGodHandler);
        }
    }
}
