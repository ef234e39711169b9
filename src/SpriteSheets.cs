/// <summary>
/// Sprite identifiers packed into one int: the low ten bits, selected by SheetMask (0x3FF, 1023),
/// give a sprite's index within its sheet, and the bits above give the sheet as a multiple of 1024,
/// numbered 1 to 35. For example EnemySheet1 is 5120; adding sprite 7 gives 5127, and 5127 &amp;
/// SheetMask recovers 7 while 5127 &amp; ~SheetMask recovers 5120. Each sheet can therefore address
/// at most 1024 sprites.
/// </summary>
public enum SpriteSheets{
	SheetMask					= 0x3FF, // the very base sprite belongs always to the very last 10 Bits of unsigned 32
	GlyphSheet					= (1 << 10),
	GlyphSelectedSheet			= (1 << 11),
	DungeonElementSheet			= (1 << 10) * 3,
	ClassSheet					= (1 << 10) * 4,		
	EnemySheet1					= (1 << 10) * 5,
	EffectSheet					= (1 << 10) * 6,
	LevelIndicatorSheet			= (1 << 10) * 7,
	EnemySheet2					= (1 << 10) * 8,
	ItemSheet1					= (1 << 10) * 9,
	InventorySheet				= (1 << 10) * 10,
	BloodSpatterSheet			= (1 << 10) * 11,
	TabSheet					= (1 << 10) * 12,
	ClassEffectSheet			= (1 << 10) * 13,
	EnemyTrophySheet1			= (1 << 10) * 14,
	EnemyTrophySheet2			= (1 << 10) * 15,
	AltarSheet					= (1 << 10) * 16,
	PotionSheet					= (1 << 10) * 17,
	GodPortraitSheet			= (1 << 10) * 18,
	ItemSheet2					= (1 << 10) * 19,
	MapSheet1					= (1 << 10) * 20,
	MapSheet2					= (1 << 10) * 21,
	RaceSelectorSheet			= (1 << 10) * 22,
	KingdomSelectorSheet		= (1 << 10) * 23,
	SystemIconsSheet			= (1 << 10) * 24,
	ItemSheet3					= (1 << 10) * 25,
	PaperButtonSheet			= (1 << 10) * 26,
	PaperButtonSmallSheet		= (1 << 10) * 27,
	RotaryDigitsSheet			= (1 << 10) * 28,
	GameInfoPanelSheet			= (1 << 10) * 29,
	ApothecaryButtonSheet		= (1 << 10) * 30,
	TabEndSheet					= (1 << 10) * 31,
	BigLevelIndicatorSheet		= (1 << 10) * 32,
	EnemyStoneSheet1			= (1 << 10) * 33,
	EnemyStoneSheet2			= (1 << 10) * 34,
	SpeechBubbleSheet			= (1 << 10) * 35,
}
