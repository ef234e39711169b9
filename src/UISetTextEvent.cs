/// <summary>
/// Carries a text mesh and the message for it; storeEvent keeps its base value.
/// </summary>
public class UISetTextEvent : GameEvent
{
    public TextMeshBase mesh;
    public string message;

    public UISetTextEvent(TextMeshBase _mesh, string _message)
    {
        message = _message;
        mesh = _mesh;
    }
}
