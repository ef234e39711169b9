/*
 * Builds a small open area with the Egypt tileset and registers a SorcererSubDungeonHandler. It
 * then queues one DesertSorcererPacifist spawn before the base pickup step.
 */
using UnityEngine;

public class SorcererSubDungeon : DungeonBuilderBase
{
	public SorcererSubDungeon()
	{

	}
	

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false), new EgyptTileset(), _isRoot);

		EventManager.AddHandler(new SorcererSubDungeonHandler());
	}
	
	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DesertSorcererPacifist), 4, myGrid, new GridPos(), null));

		base.FinalisePickups();
	}
}
