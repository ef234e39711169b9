/*
 * Runs the same shop-clearance check as the other bazaar handler, but only while the current
 * dungeon is a key of the quest's DungeonList: the quest completes when a shop pickup leaves no
 * ShopInteraction or PotionShopInteraction on any level of the grid stack.
 */
using System.Collections.Generic;

public class BazaarQuest5Handler : QuestHandlerBase
{
  public BazaarQuest5Handler(QuestBase _parentQuest)
    : base(_parentQuest)
  {
    this.priority = 10;
    this.typeList.Add(typeof (ShopPickupEvent));
    this.typeList.Add(typeof (PotionShopPickupEvent));
  }

  private void CheckShops()
  {
    // Pickups in dungeons outside DungeonList never complete the quest, even if they empty the
    // last shop.
    if (this.parentQuest.Complete || !this.parentQuest.DungeonList.ContainsKey(InfoCarrier.GetInfoCarrier().Dungeon))
      return;
    List<GridLevel>.Enumerator enumerator1 = GameManager.gridManager.GridStack.GetEnumerator();
    bool noShopFound = true;
    while (enumerator1.MoveNext())
    {
      GridLevel current = enumerator1.Current;
      for (int _xPos = 0; _xPos < current.xBlocks; ++_xPos)
      {
        for (int _yPos = 0; _yPos < current.yBlocks; ++_yPos)
        {
          using (List<PickupBase>.Enumerator enumerator2 = current.GetPickupList(_xPos, _yPos).GetEnumerator())
          {
            while (enumerator2.MoveNext())
            {
              // Exact type comparison, so a subclass of either shop type is not treated as a shop.
              if (enumerator2.Current.GetType() == typeof (ShopInteraction))
                noShopFound = false;
              else if (enumerator2.Current.GetType() == typeof (PotionShopInteraction))
                noShopFound = false;
              if (!noShopFound)
                break;
            }
          }
          if (!noShopFound)
            break;
        }
        if (!noShopFound)
          break;
      }
      if (!noShopFound)
        break;
    }
    if (!noShopFound)
      return;
    // Reached only when no shop was seen; an empty grid stack also ends up here.
    this.parentQuest.Complete = true;
  }

  public virtual void ProcessGameEvent(ShopPickupEvent _event)
  {
    this.CheckShops();
  }

  public virtual void ProcessGameEvent(PotionShopPickupEvent _event)
  {
    this.CheckShops();
  }
}
