/// <summary>
/// Blacksmith item entry whose constructor wraps a new TransmutationSealItem instance.
/// </summary>
public class Alchemist_TransmutationSeal : BlackSmith_Item
{
	public Alchemist_TransmutationSeal()
	{
		this.item = new TransmutationSealItem();
	}
}
