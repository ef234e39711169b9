/*
 * Builds and refreshes a button that shows one inventory slot, either as a single wide bar for one
 * item or as a row of small cells for a slot that takes several items. CreateNew makes the
 * background frames and a fixed row of cell buttons, each with a placeholder item sprite.
 * RefreshButton rebuilds events, frame and item graphics from the slot's current contents and can
 * be called again whenever they change. itemButtons and itemGraphics stay index-aligned, one entry
 * per cell. Dragging works through SetDraggedImage, which picks the graphic to move,
 * SetDragPosition, which moves it, and Update, which snaps it back once the left mouse button is
 * up.
 */
using UnityEngine;
using System.Collections.Generic;

public class InventoryItemButton : ButtonBase {
	
	protected InventoryItem item;
	/// <summary>
	/// Set once by CreateNew; RefreshButton works from the slot passed to it, not from this field.
	/// </summary>
	protected InventorySlot slot;
	
	/// <summary>
	/// Sprite that follows the mouse during a drag; while null, Update and SetDragPosition move
	/// nothing.
	/// </summary>
	protected SpriteBase itemGraphic;
	/// <summary>
	/// One graphic per cell at the same index as itemButtons; entries are replaced with RemoveAt
	/// and Insert at the same index so that alignment holds.
	/// </summary>
	protected List<SpriteBase> itemGraphics;
	
	protected List<ButtonBase> itemButtons;
	
	/// <summary>
	/// Local position that itemGraphic is put back to whenever the left mouse button is not held.
	/// </summary>
	protected Vector3 dragImageReturnPosition;
	
	protected ItemInfoPanel itemInfo;
	
	protected bool usable;
	
	/// <summary>
	/// Picks one of three background frames; the hover and pressed frames sit 5 and 10 further on.
	/// </summary>
	protected int spriteIndex;
	
	/// <summary>
	/// Frame shown while the slot is empty; CreateNew replaces this default with 3, 4, 8, 9, 13 or
	/// 14.
	/// </summary>
	protected int bgSpriteIndex=3;
	
	
	public InventorySlot InventorySlot {
		get {return slot;}
	}
	
	public static InventoryItemButton CreateNew(InventorySlot _itemSlot, bool _usable) {
		
		GameObject go=new GameObject("InventoryItemButton");
		InventoryItemButton newButton=(InventoryItemButton) go.AddComponent(typeof(InventoryItemButton));
		
		newButton.normalTexture="textures/Fog";
		newButton.usable=_usable;
		// Random.Range with ints excludes the upper bound, so this is 0, 1 or 2.
		newButton.spriteIndex=Random.Range(0, 3);
		// One of two columns plus one of three rows five apart, e.g. picks 1 and 2 give 3+1+10 =
		// 14.
		newButton.bgSpriteIndex=3+Random.Range(0,2)+5*Random.Range(0,3);
		
		// Addition binds tighter than bitwise or, so the next two lines ask for
		// 10240|(5+spriteIndex) and 10240|(10+spriteIndex); spriteIndex 2 gives 10240|7 and
		// 10240|12.
		SpriteBase normalSprite=SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(10240|newButton.spriteIndex, 6.733333f, 1.1666666f);
		SpriteBase mouseOverSprite=SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(10240|5+newButton.spriteIndex, 6.733333f, 1.1666666f);
		SpriteBase clickedSprite=SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(10240|10+newButton.spriteIndex, 6.733333f, 1.1666666f);
		newButton.SetSprites(normalSprite, mouseOverSprite, clickedSprite, null);
		
		newButton.Width=6.733333f;
		newButton.Height=1.1666666f;
		
		// The collider lets the sprite take mouse hits, and ButtonAttach links those hits back to
		// this button.
		ButtonAttach ba=(ButtonAttach) newButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		newButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		ba.Button=newButton;
		
		newButton.currentSprite.transform.localPosition=new Vector3(0, 0, 0);
		
		newButton.slot=_itemSlot;
		InventoryItem item=_itemSlot.GetItem();
		
		// Setting up the full inventory version of an inventory slot
		newButton.itemButtons=new List<ButtonBase>();
		newButton.itemGraphics=new List<SpriteBase>();
		
		// Each cell gets a 1x1 button pushed back to z 1 and a placeholder sprite at the same x
		// and y in front at z -0.3; cells are 1.2 apart, so cell 2 sits at x 2.8166667.
		for (int i=0;i<InventorySlot.maximumSlotSize;i++) {
			SpriteBase itemSlotSprite=SpriteLoader.GetSpriteLoader().CreateSprite("Textures/InventorySheet", new Vector4(1, 1, 31, 31), 1f, 1f);
			ButtonBase newItemButton=ButtonBase.CreateNew(1.0f, 1.0f, itemSlotSprite, null, null, null);
			newButton.itemButtons.Add(newItemButton);
			newButton.AddChild(newItemButton);
			newItemButton.transform.localPosition=new Vector3(0.4166667f+i*1.2f, 0.06673333f, 1f);
			
			SpriteBase newItemSprite=SpriteLoader.GetSpriteLoader().CreateSprite("Textures/InventorySheet", new Vector4(33, 1, 63, 31), 1f, 1f);
			
			newButton.itemGraphics.Add(newItemSprite);
			newButton.AddChild(newItemSprite);
			
			newItemSprite.transform.localPosition=new Vector3(0.4166667f+i*1.2f, 0.06673333f, -0.3f);
		}
		
		// Until SetDraggedImage picks another, the first cell's sprite is the drag image and its
		// current spot the return point.
		newButton.itemGraphic=newButton.itemGraphics[0];
		
		newButton.dragImageReturnPosition=newButton.itemGraphic.transform.localPosition;
		
		return newButton;
	}
	
	public override void Update ()
    {
    	// Runs every frame, so the dragged graphic follows the cursor only while the left button
    	// is held and returns as soon as it is let go.
    	if (itemGraphic != null) {
    		if(!Input.GetMouseButton(0)) {
    			itemGraphic.transform.localPosition=dragImageReturnPosition;
    		}
    	}
    }
	
	public virtual void RefreshButton(InventorySlot _itemSlot) {
		// Clearing first keeps repeated refreshes from stacking duplicate handlers on this button.
		ClearAllEvents();
		SpriteSheet bgSheet=SpriteLoader.GetSpriteLoader().GetSpriteSheet(10240);
		
		
		// Simple version of an InventorySlot
		if (_itemSlot.MaxItems <= 1) {
			// A slot that holds at most one item uses the whole bar: every cell is hidden,
			// disabled and pushed back, and only index 0 of itemGraphics is used.
			InventoryItem itemHere=_itemSlot.GetItem();
			
			// We don't want the inventory version
			for (int i=0;i<itemButtons.Count;i++) {
				itemButtons[i].Visible=false;
				itemButtons[i].ButtonEnabled=false;
				
				Vector3 buttonPos=itemButtons[i].transform.localPosition;
				buttonPos.z=1f;
				itemButtons[i].transform.localPosition=buttonPos;
				
				
				// Placeholders go back over their cell at z -0.3, undoing any drag offset left
				// from earlier.
				itemGraphics[i].transform.localPosition=new Vector3(itemButtons[i].transform.localPosition.x,
					itemButtons[i].transform.localPosition.y, -0.3f);
				itemGraphics[i].Visible=false;
			}
			
			// Now the simple version
			itemGraphics[0].Visible=true;
			if (itemHere != null) {
				// Occupied slot: show this button's random frame and its hover and pressed
				// variants, the same numbers CreateNew used.
				bgSheet.ChangeSpriteTo(normalSprite, spriteIndex);
				bgSheet.ChangeSpriteTo(mouseOverSprite, spriteIndex+5);
				bgSheet.ChangeSpriteTo(clickedSprite, spriteIndex+10);
				// Click, release-to-use and drag handlers exist only on usable buttons; hover,
				// exit and drag-release are added either way.
				if (usable) {
					AddEvent(MouseEventType.mouseClick, typeof(InventoryBeginClickItemEvent), new object[] {this, _itemSlot, itemHere});
					AddEvent(MouseEventType.mouseRelease, typeof(InventoryTryUseItemEvent), new object[] {_itemSlot, itemHere});
					AddEvent(MouseEventType.mouseDrag, typeof(InventoryDragItemEvent), new object[] {this, _itemSlot, itemHere});
				}
				AddEvent(MouseEventType.mouseOver, typeof(InventoryMouseOverItemEvent), new object[] {_itemSlot, itemHere});
				AddEvent(MouseEventType.mouseOut, typeof(InventoryMouseExitItemEvent), new object[] {_itemSlot, itemHere});
				
				// Item dragging enables dragging items to this slot
				AddEvent(MouseEventType.mouseDragRelease, typeof(InventoryDragReleaseEvent), new object[] {this, _itemSlot});
				
				// Destroying the old panel first means each refresh leaves one panel on the
				// button.
				if (itemInfo != null) {
					itemInfo.Destroy();
				}
				
				itemInfo=ItemInfoPanel.CreateNew(itemHere, ItemInfoDisplayType.inventory, Width, Height, Height);
				AddChild(itemInfo);
				itemInfo.transform.localPosition=new Vector3(0.26666668f, 0.06666667f, -0.3f);
				itemInfo.RefreshPanel();
				
				// Now to make the sprite in itemGraphics consistent with the itemInfo display
				// as per the events of the itemInfo itself
				RemoveChild(itemGraphics[0]);
				// After this swap, SetDraggedImage on a one-item slot drags the info panel's
				// graphic.
				itemGraphics[0].Destroy();
				itemGraphics.RemoveAt(0);
				
				itemGraphics.Insert(0, itemInfo.ItemGraphic);
			} else {
				// Empty slot: all three states share one frame, so hovering or pressing shows no
				// change.
				bgSheet.ChangeSpriteTo(normalSprite, bgSpriteIndex);
				bgSheet.ChangeSpriteTo(mouseOverSprite, bgSpriteIndex);
				bgSheet.ChangeSpriteTo(clickedSprite, bgSpriteIndex);
				
				AddEvent(MouseEventType.mouseDragRelease, typeof(InventoryDragReleaseEvent), new object[] {this, _itemSlot});
				
				// A fresh hidden placeholder takes index 0, and itemGraphic is then cleared so
				// nothing follows a drag from an empty slot.
				itemGraphic=SpriteLoader.GetSpriteLoader().CreateSprite("Textures/InventorySheet", new Vector4(33, 1, 63, 31), 1f, 1f);
				AddChild(itemGraphic);
				itemGraphic.transform.localPosition=new Vector3(itemButtons[0].transform.localPosition.x,
					itemButtons[0].transform.localPosition.y, -0.3f);
				
				RemoveChild(itemGraphics[0]);
				itemGraphics[0].Destroy();
				itemGraphics.RemoveAt(0);
				
				itemGraphics.Insert(0, itemGraphic);
				itemGraphic.Visible=false;
				
				itemGraphic=null;
				
				if (itemInfo != null) {
					itemInfo.Destroy();
				}
			}
		} else {
			// Full Inventory slot
			List<InventoryItem> allItems=_itemSlot.GetAllItems();
			
			// Multi-item slots use frame 3+3*5 = 18 for every state and have no info panel.
			bgSheet.ChangeSpriteTo(normalSprite, 3+3*5);
			bgSheet.ChangeSpriteTo(mouseOverSprite, 3+3*5);
			bgSheet.ChangeSpriteTo(clickedSprite, 3+3*5);
			if (itemInfo != null) {
				itemInfo.Destroy();
			}
			
			// Every cell is cleared and brought forward to z -0.2, then filled from allItems at
			// the same index or reset to an empty placeholder; items past the number of cells get
			// no cell.
			for (int i=0;i<itemButtons.Count;i++) {
				itemButtons[i].Visible=false;
				itemButtons[i].ClearAllEvents();
				
				Vector3 buttonPos=itemButtons[i].transform.localPosition;
				buttonPos.z=-0.2f;
				itemButtons[i].transform.localPosition=buttonPos;
				
				itemGraphics[i].Visible=false;
				if (i < allItems.Count) {
					itemButtons[i].Visible=false;
					itemButtons[i].ButtonEnabled=true;
					
					// A new sprite is made for the item and the old one destroyed, so
					// itemGraphics[i] matches allItems[i].
					SpriteBase itemSprite=allItems[i].CreateSprite(1f, 1f);
					
					AddChild(itemSprite);
					
					itemSprite.transform.localPosition=new Vector3(itemButtons[i].transform.localPosition.x,
						itemButtons[i].transform.localPosition.y, -0.3f);
					
					// Then we replace the dummy sprite in itemGraphics with the real one again
					RemoveChild(itemGraphics[i]);
					itemGraphics[i].Destroy();
					
					itemGraphics.RemoveAt(i);
					itemGraphics.Insert(i, itemSprite);
					
					// Tooltip is the item name, plus its explanation on a second line when that is
					// not empty, docked above the cell.
					itemButtons[i].ToolTip="!#w#!"+allItems[i].Name;
					if (allItems[i].Explanation.Length > 0) {
						itemButtons[i].ToolTip+="\n"+allItems[i].Explanation;
					}
					
					itemButtons[i].ToolTipVerticalDock=ToolTipVDock.Top;
					itemButtons[i].ToolTipHorizontalDock=ToolTipHDock.LeftIn;
					
					// A charge count gets a label over a 70% opaque black backing sized to the
					// text, both children of the item sprite so they move with it during a drag.
					if (allItems[i].Charges > 0) {
						TextMeshBase tb=TextMeshBase.CreateNew("fonts/Arial 24");
						tb.Text="!#w#!"+allItems[i].Charges;
						
						itemSprite.AddChild(tb);
						tb.transform.localPosition=new Vector3(0, 0+tb.Height, -0.1f);
						
						SpriteBase bg=SpriteLoader.GetSpriteLoader().CreateSprite("textures/fog", 20, 20, tb.Width, tb.Height);
						itemSprite.AddChild(bg);
						bg.SetColor(new Color(0, 0, 0, 0.7f));
						bg.transform.localPosition=new Vector3(0, 0, -0.05f);
					}
					
					if (usable) {
						itemButtons[i].AddEvent(MouseEventType.mouseClick, typeof(InventoryBeginClickItemEvent), new object[] {this, _itemSlot, allItems[i]});
						itemButtons[i].AddEvent(MouseEventType.mouseRelease, typeof(InventoryTryUseItemEvent), new object[] {_itemSlot, allItems[i]});
						itemButtons[i].AddEvent(MouseEventType.mouseDrag, typeof(InventoryDragItemEvent), new object[] {this, _itemSlot, allItems[i]});
					}
					itemButtons[i].AddEvent(MouseEventType.mouseOver, typeof(InventoryMouseOverItemEvent), new object[] {_itemSlot, allItems[i]});
					itemButtons[i].AddEvent(MouseEventType.mouseOut, typeof(InventoryMouseExitItemEvent), new object[] {_itemSlot, allItems[i]});
					
					// Drops onto a filled cell use the same count check as the whole button below.
					if (allItems.Count <= _itemSlot.MaxItems) {
						itemButtons[i].AddEvent(MouseEventType.mouseDragRelease, typeof(InventoryDragReleaseEvent), new object[] {this, _itemSlot});
					}
					
				} else {
					// FULL slot version
					itemButtons[i].ButtonEnabled=false;
					itemButtons[i].Visible=false;
					
					// Cells without an item get a fresh hidden placeholder and take drops
					// regardless of count.
					SpriteBase newItemSprite=SpriteLoader.GetSpriteLoader().CreateSprite("Textures/InventorySheet", new Vector4(33, 1, 63, 31), 1f, 1f);
					AddChild(newItemSprite);
					
					newItemSprite.transform.localPosition=new Vector3(itemButtons[i].transform.localPosition.x,
						itemButtons[i].transform.localPosition.y, -0.3f);
					
					RemoveChild(itemGraphics[i]);
					itemGraphics[i].Destroy();
					
					itemGraphics.RemoveAt(i);
					itemGraphics.Insert(i, newItemSprite);
					itemGraphics[i].Visible=false;
					
					itemButtons[i].AddEvent(MouseEventType.mouseDragRelease, typeof(InventoryDragReleaseEvent), new object[] {this, _itemSlot});
				}
			}
			
			// The entire inventory button can act as a slot in and of itself if there's space in the
			// inventory for another item
			if (allItems.Count <= _itemSlot.MaxItems) {
				AddEvent(MouseEventType.mouseDragRelease, typeof(InventoryDragReleaseEvent), new object[] {this, _itemSlot});
			}
		}
	}
	
	public void SetDraggedImage(InventorySlot _itemSlot, InventoryItem _item) {
		// Exactly one item drags index 0; otherwise the item's position in GetAllItems picks the
		// cell, so _item must be in that list, in the order RefreshButton used.
		if (_itemSlot.MaxItems == 1) {
			itemGraphic=itemGraphics[0];
		} else {
			List<InventoryItem> allItems=_itemSlot.GetAllItems();
			
			itemGraphic=itemGraphics[allItems.IndexOf(_item)];
		}
		
		// Saving the spot now lets Update return this graphic once the drag ends.
		dragImageReturnPosition=itemGraphic.transform.localPosition;
	}
	
	public void SetDragPosition(Vector3 _dragPosition) {
		if (itemGraphic != null) {
			// Sets the world position to the cursor shifted half a unit on x and y, half the size
			// of the 1x1 item sprite.
			itemGraphic.transform.position=_dragPosition+new Vector3(-0.5f, -0.5f, 0);
		}
	}
	
	public override void SetGlow(bool _glow) {
        // The highlight is created once, half a unit narrower than the button and a quarter unit
        // to the right; turning it off destroys it.
        if (_glow) {
            if (glow == null) {
                glow=AnimTutorialHighlight.CreateNew(Width-1.0f/2, Height);
                AddChild(glow);
                glow.transform.localPosition=new Vector3(0.5f/2, 0, -0.1f);
            }
        } else {
            if (glow != null) {
                glow.Destroy();
            }
        }
    }
}
