/// <summary>
/// Blacksmith item entry whose constructor wraps a new CompressionSealItem instance.
/// </summary>
public class Alchemist_CompressionSeal : BlackSmith_Item
{
	public Alchemist_CompressionSeal()
	{
		this.item = new CompressionSealItem();
	}
}
