/// <summary>
/// Horizontal tooltip docking: left or right side, inside or outside, or none.
/// </summary>
public enum ToolTipHDock{LeftOut, LeftIn, RightIn, RightOut, None}
