/// <summary>
/// Three preparation kinds: class, race or prep.
/// </summary>
public enum PrepType{Class, Race, Prep}
