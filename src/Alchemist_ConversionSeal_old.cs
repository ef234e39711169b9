/// <summary>
/// Blacksmith item entry whose constructor wraps a new ConversionSealItem instance.
/// </summary>
public class Alchemist_ConversionSeal_old : BlackSmith_Item
{
	public Alchemist_ConversionSeal_old()
	{
		this.item = new ConversionSealItem();
	}
}
