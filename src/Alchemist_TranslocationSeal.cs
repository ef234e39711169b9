/// <summary>
/// Blacksmith item entry whose constructor wraps a new TranslocationSealItem instance.
/// </summary>
public class Alchemist_TranslocationSeal : BlackSmith_Item
{
	public Alchemist_TranslocationSeal()
	{
		this.item = new TranslocationSealItem();
	}
}
