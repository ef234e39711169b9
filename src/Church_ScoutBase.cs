/// <summary>
/// Base for scouting slots; CheckDistance returns the Euclidean distance between two cells, so (0,
/// 0) to (3, 4) gives 5.
/// </summary>
public class Church_ScoutBase : OccupiedSlot
{
    public Church_ScoutBase()
    {
    }

    protected float CheckDistance(int x1, int y1, int x2, int y2)
    {
        return UnityEngine.Mathf.Sqrt((float)((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2)));
    }
}
