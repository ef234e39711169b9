/// <summary>
/// Bit flags for the events that remove something; zero means never.
/// </summary>
public enum RemoveOnEnum{
	Never				= 0,
	MouseGridEvent		= (1 << 0),
	MoveEvent			= (1 << 1),
	ClickEvent			= (1 << 2)
}
