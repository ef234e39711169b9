/// <summary>
/// Configures a vicious-rated crypt dungeon. The constructor sets enemy tuning, regions and the
/// boss type, and Build fills the enemy list, builds a level with a symmetry generator and
/// registers an event handler.
/// </summary>
public class ViciousVampireCryptDungeon : DungeonBuilderBase
{
	public ViciousVampireCryptDungeon()
	{
		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.5f;
		enemyToughness = 1.4f;
		regionPool.Add (typeof(GlobalRegion01));
		regionPool.Add (typeof(TundraRegion01));
		regionPool.Add (typeof(TundraRegion02));
		bossTypeList.Add (typeof(ViciousVampireBoss));
		difficultyRating = Difficulty.Vicious;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);
		// Clearing after base.Build leaves only the seven entries added below, with Vampire listed
		// twice.
		enemyTypeList.Clear ();
		enemyTypeList.Add (typeof(Vampire));
		enemyTypeList.Add (typeof(Vampire));
		enemyTypeList.Add (typeof(Wraith));
		enemyTypeList.Add (typeof(Golem));
		enemyTypeList.Add (typeof(AnimatedArmour));
		enemyTypeList.Add (typeof(Warlock));
		enemyTypeList.Add (typeof(Imp));
		
		var generator = new SymmetryGenerator (20, 20, 4, 4, false, false);
		base.BuildLevel (_gridManager, generator, new NecroTileset(), _isRoot);
		EventManager.AddHandler (new VampireCryptHandler ());
	}
}
