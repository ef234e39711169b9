/// <summary>
/// Vertical tooltip docking: top or bottom, or none.
/// </summary>
public enum ToolTipVDock{Top, Bottom, None}
