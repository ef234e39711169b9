/*
 * Builds a small open-area level with the plain dungeon tileset. It then queues a
 * TinkerFindPacifist spawn and eight gold events, all sharing one chooser over the values 1, 2 and
 * 3, before the base pickup step.
 */
using UnityEngine;

public class FindTinkerSetPiece : DungeonBuilderBase
{
	public FindTinkerSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false), new DungeonTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TinkerFindPacifist), 1, myGrid, new GridPos(), null));

		Chooser chooser = new Chooser(new object[] {1, 2, 3}, true);

		AddMultipleItemEvents(8, typeof(GoldSpawnEvent), new System.Object[] { chooser });

		base.FinalisePickups();
	}
}
