/// <summary>
/// The class sprite sheet number, and the carved rune sprites of the puzzle triggers: each is the
/// cell after its god's altar (Binlor 16386, Earthmother 16388, Dracul 16398).
/// </summary>
public enum GlobalConstants{
	fixedSpriteClassSheet		= 4096,
	carvedRuneAdrianPossible	= 16387,
	carvedRuneMinervaPossible	= 16389,
	carvedRuneSigismundPossible	= 16399
}
