/*
 * Layouts for showing item info: stackable, inventory, shop top, shop full or full.
 */
using UnityEngine;

public enum ItemInfoDisplayType{stackable, inventory, shop_top, shop_full, full}
