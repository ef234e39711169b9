/*
 * Builds an info panel describing one inventory item in one of several display types. CreateNew
 * stores the item, display type and size limits, then PopulatePanel stacks text and sprites upward
 * from y 0 by moving the descTopper cursor: value row, added and removed effects, long
 * description, shop gold row, portrait, then name, mana cost and short explanation. Which sections
 * appear depends on displayType, and the panel height is taken from where the portrait ends up.
 * RefreshPanel re-normalises whichever text meshes were created, and AddHotkeyInfo later rewrites
 * the long description.
 */
using UnityEngine;

public class ItemInfoPanel : InfoPanelBase 
{
	protected TextMeshBase name;
	protected TextMeshBase descShort;
	protected TextMeshBase descLong;
	
	protected TextMeshBase manaCost;

	protected TextMeshBase goldValue;
	protected TextMeshBase convertValue;
	
	protected TextMeshBase numCharges;
	protected SpriteBase numChargesBG;

	protected TextMeshBase shopCost;
	protected TextMeshBase shopYourGold;
	protected TextMeshBase shopRemainingGold;
	protected SpriteBase shopInfoSprite;

	protected TextMeshBase nameRTT;
	protected SpriteBase portrait;

	protected ButtonBase manaCostButton;
	protected ButtonBase goldValueButton;
	protected ButtonBase convertValueButton;
	protected ButtonBase typeButton;


	protected float maxWidth;
	protected float minHeight;
	protected float maxHeight;
	protected ItemInfoDisplayType displayType;
	
	/// <summary>
	/// Gap between neighbouring elements and from the panel edges.
	/// </summary>
	protected float spacer = 0.1f;

	protected InventoryItem item;

	public SpriteBase ItemGraphic
	{
		get{return portrait;}
	}

	public static ItemInfoPanel CreateNew(InventoryItem _item, ItemInfoDisplayType _displayType, float _width, float _minHeight, float _maxHeight)
	{
		GameObject newgameObject = new GameObject();
		ItemInfoPanel newDDGameObject = (ItemInfoPanel)newgameObject.AddComponent(typeof(ItemInfoPanel));
		newDDGameObject.item = _item;
		newDDGameObject.displayType = _displayType;
		newDDGameObject.maxWidth = _width;
		newDDGameObject.minHeight = _minHeight;
		newDDGameObject.maxHeight = _maxHeight;
		newDDGameObject.PopulatePanel();
		// Must follow PopulatePanel, since it normalises the text meshes PopulatePanel creates.
		newDDGameObject.RefreshPanel();
		return newDDGameObject;
	}
	
	protected override void PopulatePanel()
	{	
		ClearBackground();

		// Layout cursor: x is the left edge for the next element and y the height reached so far.
		Vector3 descTopper = new Vector3(spacer, 0f, -0.1f);

		if (displayType == ItemInfoDisplayType.full || displayType == ItemInfoDisplayType.shop_full)
		{
			SpriteBase goldSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 0.5f, 0.5f);
			goldValueButton = ButtonBase.CreateNew(0.5f, 0.5f, goldSprite, null, null);
			AddChild(goldValueButton);
			goldValueButton.transform.localPosition = descTopper;
			
			goldValue = TextMeshBase.CreateNew("fonts/Arial 24");
			goldValue.Text = item.Value.ToString();
			AddChild(goldValue);
			// Raised by its own height to line up with the icon placed at descTopper.y.
			goldValue.transform.localPosition = new Vector3(goldValueButton.transform.localPosition.x + goldValueButton.Width + spacer, descTopper.y + goldValue.Height, -0.1f);
			
			int convertTextureNumber = 1039;
			// A negative conversion value swaps the icon and, below, leaves out the number.
			if(item.ConversionValue < 0)
			{
				convertTextureNumber = 1038;
			}
			
			SpriteBase convertSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(convertTextureNumber, 0.5f, 0.5f);
			convertValueButton = ButtonBase.CreateNew(0.5f, 0.5f, convertSprite, null, null);
			AddChild(convertValueButton);
			// Right-aligned, so the icon's right edge sits one spacer in from maxWidth.
			convertValueButton.transform.localPosition = new Vector3(maxWidth - spacer - convertValueButton.Width, descTopper.y, -0.1f);
			
			if(item.ConversionValue >= 0)
			{
				convertValue = TextMeshBase.CreateNew("fonts/Arial 24");
				convertValue.Text = item.ConversionValue.ToString();
				AddChild(convertValue);
				// Placed left of the conversion icon by its own width plus a spacer.
				convertValue.transform.localPosition = new Vector3(convertValueButton.transform.localPosition.x - convertValue.Width - spacer, descTopper.y + convertValue.Height, -0.1f);
			}
			
			//ADDED / REMOVED EFFECTS
			
			descTopper = new Vector3(spacer, goldValue.transform.localPosition.y + spacer, -0.1f);
			
			if(item.AddedEffects.Count > 0)
			{
				TextMeshBase plus = TextMeshBase.CreateNew("fonts/Arial 24");
				plus.Text = "+";
				AddChild(plus);
				plus.transform.localPosition = new Vector3(descTopper.x, descTopper.y + plus.Height + spacer, -0.1f);
				
				DDGameObject addedPortraits = DDGameObject.CreateNew(maxWidth/2, 0f);
				item.AddedEffects.ClearPortrait();
				item.AddedEffects.SetPortrait(addedPortraits, false);
				
				AddChild(addedPortraits);
				addedPortraits.transform.localPosition = new Vector3(plus.transform.localPosition.x + plus.Width + spacer, descTopper.y, -0.1f);
				
				// When added effects are shown, the removed effects move to the right half of the
				// panel.
				descTopper = new Vector3(maxWidth/2 + spacer, descTopper.y, descTopper.z);
			}
			
			if(item.RemovedEffects.Count > 0)
			{
				TextMeshBase minus = TextMeshBase.CreateNew("fonts/Arial 24");
				minus.Text = "-";
				AddChild(minus);
				minus.transform.localPosition = new Vector3(descTopper.x, descTopper.y + minus.Height + spacer, -0.1f);
				
				DDGameObject removedPortraits = DDGameObject.CreateNew(maxWidth, 0f);
				item.RemovedEffects.ClearPortrait();
				item.RemovedEffects.SetPortrait(removedPortraits, false);
				
				AddChild(removedPortraits);
				removedPortraits.transform.localPosition = new Vector3(minus.transform.localPosition.x + minus.Width + spacer, descTopper.y, -0.1f);
			}
			
			//DESCRIPTION
			descTopper = new Vector3(spacer, (maxHeight - (12f / 10f))  - spacer , -0.1f);
			// The description starts 1.2 plus a spacer below maxHeight, and shop_full lowers it a
			// further 0.6 plus a spacer for the gold row: with maxHeight 5 that is y 3.7, or 3.0
			// in a shop.
			if (displayType == ItemInfoDisplayType.shop_full)
			{
				descTopper += new Vector3(0f, -(6f/10) - spacer, 0f);
			}
			
			descLong = TextMeshBase.CreateNew("fonts/Arial 24");
			descLong.Width = maxWidth - spacer - spacer;
			descLong.Text = "!#0.24,0.12,0#!" + item.Description;
			AddChild(descLong);
			descLong.transform.localPosition = descTopper;

			// Space kept under the description: 1.6 when effect rows exist, otherwise 0.6 for the
			// value row alone.
			float padding = (16f/10);
			if(item.RemovedEffects.Count == 0 && item.AddedEffects.Count == 0)
			{
				padding = (6f/10);
			}
			
			// Drops the last word and appends an ellipsis until the text fits between descTopper.y
			// and the padding; with y 3.7 and padding 1.6 it must be at most 2.1 high. The
			// ellipsis is attached to the last remaining word, so the next pass removes both.
			while(descLong.Height > descTopper.y - padding)
			{
				int lastSpacePosition = descLong.Text.LastIndexOf(" ");
				descLong.Text = descLong.Text.Substring(0,lastSpacePosition) + "...";
			}
			
			
			// Lowest top the description may have, so short texts still fill minHeight: with
			// minHeight 4, spacer 0.1 and padding 0.6 this is 2.1, and 0.7 less in a shop.
			float calcMinHeight = (minHeight - (12f / 10) - spacer - padding);
			if (displayType == ItemInfoDisplayType.shop_full)
			{
				calcMinHeight -= ((6f/10) + spacer);
			}
			
			// Re-anchors the description at whichever is greater, its own height or the minimum,
			// plus the padding, so its bottom stays clear of the rows below.
			descTopper = new Vector3(spacer, Mathf.Max(calcMinHeight, descLong.Height) + padding, -0.1f);
			descLong.transform.localPosition = descTopper;
			
			
			descTopper = new Vector3(spacer, descLong.transform.localPosition.y + spacer + 0.2f, -0.1f);
		}

		if (displayType == ItemInfoDisplayType.shop_full || displayType == ItemInfoDisplayType.shop_top)
		{
			shopCost = TextMeshBase.CreateNew("fonts/Arial24");
			shopCost.Text = "!#0.24,0.12,0#!" + item.Value;
			AddChild(shopCost);
			// The shop row uses fixed x positions for the cost, the player's gold and the gold
			// left after buying.
			shopCost.transform.localPosition = new Vector3(0.4f + 0.8f, descTopper.y + (6f/10) - 0.09f, -0.2f);
			
			int remainingGold = (GameManager.player.Gold - item.Value);

			// Remaining gold colour: the first prefix at exactly zero, the second when the player
			// cannot afford the item, the third when gold is left over.
			string remainingGoldColour = "!#w#!";
			if (remainingGold < 0)
			{
				remainingGoldColour = "!#1,0.5,0.5#!";
			}
			if (remainingGold > 0)
			{
				remainingGoldColour = "!#0.5,1,0.5#!";
			}
			
			shopYourGold = TextMeshBase.CreateNew("fonts/Arial24");
			shopYourGold.Text = GameManager.player.Gold.ToString();
			AddChild(shopYourGold);
			shopYourGold.transform.localPosition = new Vector3(0.4f + 2.0f + 0.4f, descTopper.y + (6f/10) - 0.12f, -0.2f);
			
			shopRemainingGold = TextMeshBase.CreateNew("fonts/Arial24");
			shopRemainingGold.Text = remainingGoldColour + remainingGold; 
			AddChild(shopRemainingGold);
			shopRemainingGold.transform.localPosition = new Vector3(0.95f + .8f + 2.0f + 1.0f, descTopper.y + (6f/10) - 0.12f, -0.2f);
			
			descTopper = new Vector3(spacer, descTopper.y + spacer + 0.6f, -0.1f);
		}
		
		//PORTRAIT
		portrait = item.CreateSprite(1f, 1f);
		// The 1 by 1 portrait goes at the cursor; for layouts with no description or shop rows it
		// stays at (spacer, 0).
		AddChild(portrait);
		portrait.transform.localPosition = descTopper;
		
		// The charge count is drawn over the portrait on a 70 percent opaque black backing sized
		// to the number.
		if(item.Charges > 0)
		{
			numCharges = TextMeshBase.CreateNew("fonts/Arial 24");
			numCharges.Text = "" + item.Charges;
			AddChild(numCharges);
			numCharges.transform.localPosition = new Vector3(descTopper.x, descTopper.y + numCharges.Height, -0.2f);
			
			numChargesBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/fog", 20, 20, numCharges.Width, numCharges.Height );
			AddChild(numChargesBG);
			numChargesBG.SetColor(new Color(0.0f, 0.0f, 0.0f, 0.7f));
			numChargesBG.transform.localPosition = new Vector3(descTopper.x, descTopper.y, -0.15f);
		}
		
		
		// Every layout except full adds the name, the mana cost for glyphs and the short
		// explanation beside the portrait.
		if (displayType != ItemInfoDisplayType.full)
		{
			//NAME
			nameRTT = TextMeshBase.CreateNew("fonts/PortCred_20");
			// Items from the locker take their own name colour ahead of the inventory colour.
			if(item.FromLocker) {
				nameRTT.Text = "!#0.047,0.439,0.047#!" + item.Name;
			}
			else if(displayType == ItemInfoDisplayType.inventory)
			{
				nameRTT.Text = "!#0.24,0.12,0#!" + item.Name;
			}else{
				nameRTT.Text = item.Name;
			}
			AddChild(nameRTT);
			nameRTT.transform.localPosition = new Vector3(portrait.Width + spacer + 0.01f, descTopper.y + 0.95f + (2f/15), -0.15f);
			
			//MANA COST
			descTopper = new Vector3(portrait.Width + spacer, portrait.transform.localPosition.y, -0.1f);


			GlyphItem gi = item as GlyphItem;
			if (gi != null)
			{
                int textureNum = 3079;

                if (gi is BloodPowerGlyph)
                {
                    textureNum = 3081; //flower sprite, 3081.
                }

                //Create the sprite and add it to the display.
                SpriteBase manaSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(textureNum, 0.5f, 0.5f);
                AddChild(manaSprite);


                manaCost = TextMeshBase.CreateNew("fonts/Harmony");

                // Without an owner the base cost is shown; with one, the owner's adjusted cost.
                if (item.Owner == null)
                {
                    //Don't show calculations.
                    manaCost.Text = gi.ManaCost + "";
                }
                else
                {
                    //Show calculations.
                    manaCost.Text = item.Owner.CalcManaCost(gi.ManaCost) + "";
                }

                if (gi is BloodPowerGlyph)
                {
                    BloodPowerGlyph bpg = gi as BloodPowerGlyph;
                    if (bpg != null)
                    {
                        //Make sure you don't just call bpg.CalcHealthCost or else
                        //you'll get a NullReferenceException when Owner is null.
                        if (item.Owner == null)
                        {
                            manaCost.Text = "3";
                        }
                        else
                        {
                            //show the actual total health cost (aka HP Cost)
                            //because calculations are done to it.
                            manaCost.Text = bpg.CalcHealthCost(item.Owner) + "";
                        }
                    }
                }

				if (displayType == ItemInfoDisplayType.inventory)
				{
					// The prefix is added last, so it wraps whichever cost text was chosen above.
					manaCost.Text = "!#0.24,0.12,0#!" + manaCost.Text;
				}

				AddChild(manaCost);

				// Cost text sits at the cursor raised by half of each element's height, with the
				// icon right of it; the cursor then moves past the icon by two spacers.
				Vector3 manaCostTopper = new Vector3(descTopper.x, descTopper.y + (manaSprite.Height / 2 + manaCost.Height / 2), -0.1f);
					manaCost.transform.localPosition = manaCostTopper;

					manaSprite.transform.localPosition = new Vector3(descTopper.x + manaCost.Width + spacer/2, descTopper.y, -0.1f);

				descTopper = new Vector3(manaSprite.transform.localPosition.x + manaSprite.Width + spacer + spacer, descTopper.y, -0.1f);

			}
			
			//DESCRIPTION SHORT
			descShort = TextMeshBase.CreateNew("fonts/Harmony");
			descShort.Text = item.Explanation;
			
			if(displayType == ItemInfoDisplayType.inventory)
			{
				descShort.Text = "!#0.24,0.12,0#!" + descShort.Text;
			}
			
			AddChild(descShort);
			// Placed a quarter unit plus half its own height above the cursor, then snapped by
			// NormalisePosition.
			descShort.transform.localPosition = new Vector3(descTopper.x + 0.01f, descTopper.y + (1f/4) + descShort.Height / 2, -0.1f);
			
			descShort.NormalisePosition();
			
			Visible = true;
		}

		Width = maxWidth;
		// Height ends one unit, the portrait's size, plus a spacer above the portrait's position.
		Height = portrait.transform.localPosition.y + 1 + spacer;
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();

		// Only full and shop_full create descLong, and only non-full layouts create the name and
		// explanation, so whichever are missing are skipped.
		if (nameRTT != null)
		{
			nameRTT.NormalisePosition();
		}

		if (descShort != null)
		{
			descShort.NormalisePosition();
		}

		if (descLong != null)
		{
			descLong.NormalisePosition();
		}
	}
	
	public void AddHotkeyInfo(string _key)
	{
		// Call only on full or shop_full panels, the only ones that create descLong; an empty key
		// leaves the description unchanged.
		if(_key == string.Empty)
		{
			return;
		}
		
		// Saved so the loop can fall back to the current text, which may already be shortened,
		// when the full description plus hotkey is too tall.
		string oldInfo = descLong.Text;
		descLong.Text = "!#0.24,0.12,0#!" + item.Description + "\n" 
							+ "!#0.24,0.12,0#!Hotkey: " + "!#a#!" + _key;
		
		float padding = (16f/10);
		if(item.RemovedEffects.Count == 0 && item.AddedEffects.Count == 0)
		{
			padding = (6f/10);
		}
		
		// The limit is maxHeight less padding, one unit and a spacer. Each pass trims one more
		// word from the saved text and re-appends the hotkey line, so the hotkey stays visible.
		while(descLong.Height > maxHeight - padding  - 1 - spacer)
		{
			descLong.Text = oldInfo;
			
			int lastSpacePosition = descLong.Text.LastIndexOf(" ");
			oldInfo = descLong.Text.Substring(0,lastSpacePosition) + "...";
			descLong.Text = oldInfo + "\n" + "!#0.24,0.12,0#!Hotkey: " + "!#a#!" + _key;
		}
	}
}
