/// <summary>
/// Kinds of mouse event: click, double click, release, over, out, drag.
/// </summary>
public enum MouseEventType{
	mouseClick,
	mouseDoubleClick,
	mouseRelease,
	mouseOver,
	mouseOut,
	mouseDragRelease,
	mouseDrag,
}
