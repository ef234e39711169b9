/*
 * Completes the quest once no shop or potion shop pickup remains on any level of the grid stack,
 * and rechecks after every pickup from either kind of shop. The scan stops at the first shop it
 * finds; an empty stack counts as having no shops.
 */
using System.Collections.Generic;

public class BazaarQuest3Handler : QuestHandlerBase
{
  public BazaarQuest3Handler(QuestBase _parentQuest)
    : base(_parentQuest)
  {
    this.priority = 10;
    this.typeList.Add(typeof (ShopPickupEvent));
    this.typeList.Add(typeof (PotionShopPickupEvent));
  }

  private void CheckShops()
  {
    if (this.parentQuest.Complete)
      return;
    GridManager gridManager = GameManager.gridManager;
    bool noShopFound = true;
    using (List<GridLevel>.Enumerator enumerator1 = gridManager.GridStack.GetEnumerator())
    {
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
                // Only the exact ShopInteraction and PotionShopInteraction types count as shops;
                // subclasses are ignored.
                if (enumerator2.Current.GetType() == typeof (ShopInteraction))
                  noShopFound = false;
                else if (enumerator2.Current.GetType() == typeof (PotionShopInteraction))
                  noShopFound = false;
                if (!noShopFound)
                  break;
              }
            }
            // Each level of the nested loops rechecks the flag, so one found shop ends the whole
            // scan.
            if (!noShopFound)
              break;
          }
          if (!noShopFound)
            break;
        }
        if (!noShopFound)
          break;
      }
    }
    if (!noShopFound)
      return;
    // Reached only when the scan saw no shop on any tile.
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
