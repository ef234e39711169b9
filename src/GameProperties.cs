/// <summary>
/// Game-wide tuning values, one shared instance.
/// </summary>
public class GameProperties
{
	private static GameProperties gameProperties;

	// A health potion holds one dose, so a dose is worth the potion's whole value of 10.
	public int HealthPotion_ConversionPerDose = 10;

	public static GameProperties GetGameProperties()
	{
		if (gameProperties == null)
		{
			gameProperties = new GameProperties();
		}
		return gameProperties;
	}
}
