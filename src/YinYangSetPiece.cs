/*
 * Builds and reveals a set-piece level and registers a YinYangHandler on its grid. It then queues
 * a warning signpost at (4,4) and Yin and Yang spawns at (1,9) and (9,1), mirrored across the
 * diagonal.
 */
using UnityEngine;

public class YinYangSetPiece : DungeonBuilderBase
{
	public YinYangSetPiece()
	{
	}
	

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new YinYangGenerator(), new DungeonTileset(), _isRoot);

		RevealGrid();

		EventManager.AddHandler(new YinYangHandler(MyGrid));

	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();

		AddItemEvent(typeof(SignpostSpawnEvent), new System.Object[] { textManager.GetText("SubDungeonSign_YinYang_Warning") }, new GridPos(4, 4));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(Yin), 7, MyGrid, new GridPos(1, 9), null));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Yang), 7, MyGrid, new GridPos(9, 1), null));

		base.FinalisePickups();
	}
}
