/// <summary>
/// Four difficulty levels, from Easy as zero up to Vicious.
/// </summary>
public enum Difficulty{ Easy, Normal, Hard, Vicious }
