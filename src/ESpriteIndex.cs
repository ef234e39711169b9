/// <summary>
/// Enemy sprite numbers by the art they show, as SpriteLoader numbers them: sheet + cell, with
/// the cells the other enemies use (EnemySheet1 5120, EnemySheet2 8192, the class sheet 4096).
/// </summary>
public enum ESpriteIndex{
	BaseAvatar		= 4096,		// class sheet cell 0, the base hero
	BaseHead		= 4096,
	BerserkerHead	= 4100,		// class sheet cell 4, ClassBerserker
	WarlordAvatar	= 4104,		// class sheet cell 8, ClassWarlord
	Goat			= 5120,
	Zombie			= 5121,
	MonkMeat		= 5122,		// MeatMan
	Warlock			= 5124,
	Serpent			= 5125,
	SerpentHead		= 5125,
	VampireHead		= 5126,
	Plant			= 5127,		// BloodPlantBase, ErodePlant
	PoisonPlant		= 5129,		// the plant cell no other plant uses
	ManaPlant		= 5130,		// ManaBurnHornPlant
	AcidBlob		= 8193,		// GooBlob
	Troll			= 8194,
	ImpHead			= 8196,
	Shade			= 8198,		// Wraith, CursedShadeBoss
	ArmourStatue	= 8199,		// AnimatedArmour
	IcebladeStatue	= 8199,
	Chest			= 3076,		// ChestInteraction
	DragonHeart		= 9220		// DragonHeartItem
}
