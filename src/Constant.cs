/// <summary>
/// A grid cell is one unit wide and high, so half of it is the 0.5 the other bubbles add.
/// </summary>
public class Constant
{
	public const float GridWidth = 1f;
	public const float GridHeight = 1f;
}
