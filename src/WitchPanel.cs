/*
 * Builds a building panel from scratch, without the base PopulatePanel: a title, an inner frame on
 * the left, default text on the right, close and upgrade buttons, and one toggle button per
 * building slot in up to three rows. PopulatePanel creates the slot buttons in slot order, and
 * RefreshPanel finds each slot's button by that same index, so the slot count must not change
 * between the two calls. RefreshPanel rebuilds icons and tooltips and, during preparation, enables
 * slots according to the active quest's prep list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WitchPanel : BuildingBasePanel
{
	protected List<PrepToggleButton> potionButtons;
	
    public static WitchPanel CreateNew(BuildingBase _building)
    {
        GameObject go = new GameObject();
        WitchPanel panel = (WitchPanel)go.AddComponent(typeof(WitchPanel));

        panel.building = _building;

        panel.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 18f, 10f);
        panel.transform.localPosition = new Vector3(1f, 5f, -10f);

        panel.PopulatePanel();
        panel.RefreshPanel();

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

        return panel;
    }

    protected override void PopulatePanel()
    {
        titleText = TextMeshBase.CreateNew("fonts/Arial 32");
        AddChild(titleText);
        titleText.Text = textManager.GetText(building.Name + "_Title");
        titleText.Width = 17.5f;
        titleText.transform.localPosition = new Vector3(Width / 2f - titleText.Width / 2f, Height - 1f, -1f);

        cosmeticPanel1 = InnerBuildingPanel.CreateNew();
        AddChild(cosmeticPanel1);
        cosmeticPanel1.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 8f, Height - 3f);

        cosmeticPanel1.transform.localPosition = new Vector3(0.5f, 0.5f, -0.5f);

        defaultText = TextMeshBase.CreateNew();
        AddChild(defaultText);
        defaultText.Text = TextManager.getTextManager().GetText(building.Name + "_Description_Default");
        defaultText.Width = 8.5f;
        defaultText.transform.localPosition = new Vector3(9f, Height - 2.5f, -1f);

        closeButton = TextButton.CreateNew(4, 1, textManager.GetText("BuildingPanel_close"));
        AddChild(closeButton);
        closeButton.transform.localPosition = new Vector3(Width - 4.5f, 0.5f, -1f);
        closeButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);
        // CurrentState is read now, so closing sets the state the kingdom was in when the panel
        // was built.
        closeButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), KingdomManager.kingdom.CurrentState);

        slotButtons = new List<PrepOverlayButton>();
        potionButtons = new List<PrepToggleButton>();

        float startY = 4f;
		int y;
		
		int[] xNums = {0, 0, 0, 0};
		
		xNums[0] = 0;
		xNums[1] = 0;
		xNums[2] = 0;
		xNums[3] = 0;

        PrepToggleButton button;

        int potLen = building.Slots.Count;
		
		// xNums holds how many buttons go in each row; 5 slots give rows of 3 and 2. Counts
		// outside 1 to 9 match no case and leave every row count at zero.
		switch(potLen)
		{
			case 1: xNums[0] = 1; break;
			case 2: xNums[0] = 2; break;
			case 3: xNums[0] = 2; xNums[1] = 1; break;
			case 4: xNums[0] = 2; xNums[1] = 2; break;
			case 5: xNums[0] = 3; xNums[1] = 2; break;
			case 6: xNums[0] = 3; xNums[1] = 3; break;
			case 7: xNums[0] = 2; xNums[1] = 3; xNums[2] = 2; break;
			case 8: xNums[0] = 3; xNums[1] = 3; xNums[2] = 2; break;
			case 9: xNums[0] = 3; xNums[1] = 3; xNums[2] = 3; break;
		}
		
		startY = 4f;
		
		// Each extra row raises the first row by 1, so two rows start at 5 and three rows at 6.
		if (xNums[1] > 0)
		{
			startY = 5f;
		}
		
		if (xNums[2] > 0)
		{
			startY = 6f;
		}

		y = 0;
		int currX = 0;

		// A row of n buttons starts at 4.75 - n with buttons 2 apart; for 5 slots the first row
		// sits at x 1.75, 3.75, 5.75 and y 4.3, and the second at x 2.75, 4.75 and y 2.3.
		float startX = 4.75f - xNums[0] * 1f;

        // Every slot must be an OccupiedSlot, since the foreach casts each one.
        foreach (OccupiedSlot slot in building.Slots)
        {
            currX++;

            button = PrepToggleButton.CreateNew(1f, 1f, string.Empty, "textures/QuestMarker");
			
			slot.CheckToggle();
			
			button.child = slot;

			button.ToggledOn = slot.Toggle;
			
            button.MouseOut();

            AddChild(button);
			
            button.transform.localPosition = new Vector3(startX, startY - 0.7f, -1f);
            
            potionButtons.Add(button);
            button.Visible = true;
            
            startX+=2f;
			
			// When a row is full, the next row starts 2 lower and is realigned for its own button
			// count.
			if (currX >= xNums[y])
			{
				y++;
				currX = 0;
				startY-=2f;
				
				startX = 4.75f - xNums[y] * 1f;
			}
        }

        upgradeButton = TextButton.CreateNew(4, 1, textManager.GetText("BuildingPanel_upgrade"));
        AddChild(upgradeButton);
        upgradeButton.transform.localPosition = new Vector3(9f, 0.5f, -1f);
        upgradeButton.AddEvent(MouseEventType.mouseRelease, typeof(BuildingUpgradeEvent), building.GetType());
        upgradeButton.ButtonEnabled = true;
        upgradeButton.ToolTip = string.Format(TextManager.getTextManager().GetText("BuildingPanel_UpgradeText01"), building.UpgradeCost.ToString());

        // The extra line is added only when the upgrade costs more than the kingdom's gold; a
        // building that cannot upgrade gets a disabled button with an empty tooltip.
        if (building.UpgradeCost > KingdomManager.kingdom.Gold)
        {
            upgradeButton.ToolTip += "\n\n" + TextManager.getTextManager().GetText("BuildingPanel_UpgradeText02");
        }

        if (!building.CanUpgrade)
        {
            upgradeButton.ButtonEnabled = false;
            upgradeButton.ToolTip = string.Empty;
        }
    }

	
    public override void RefreshPanel()
    {

        // Does not call base.RefreshPanel; counter walks potionButtons in step with
        // building.Slots, in the order PopulatePanel used.
        int counter = 0;
        
        foreach (BuildingSlot slot in building.Slots)
        {
            // Each refresh destroys the icon set by the last one before making a new one.
            if (potionButtons[counter].OverlayIcon != null)
			{
				potionButtons[counter].OverlayIcon.Destroy();
                
            }
			
			// Every button is switched off first and stays off outside preparation.
			potionButtons[counter].ToggledOn = false;

            if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
            {
				bool isenabled = true;
				
				// With no active quest every slot is enabled. When prepListBan is true, prepList
				// is a ban list; when false, it lists the only allowed slots. A slot type in
				// prepList is disabled with the ban flag and enabled without it.
				if(InfoCarrier.GetInfoCarrier().ActiveQuest != null){
					QuestBase selectedQuest = InfoCarrier.GetInfoCarrier().ActiveQuest;
					
					if (selectedQuest.prepListBan)
					{
						if (selectedQuest.prepList.Contains(slot.GetType()))
						{
							isenabled = false;
						}
					}
					else
					{
						if (!selectedQuest.prepList.Contains(slot.GetType()))
						{
							isenabled = false;
						}
					}
				}
				
				potionButtons[counter].ButtonEnabled = isenabled;
				
				Witch_Potion pot = slot as Witch_Potion;
				
				if (pot != null)
				{
					pot.CheckToggle();
					potionButtons[counter].ToggledOn = pot.Toggle;
				}
            }
			potionButtons[counter].MouseOut();

            // A non-empty sprite path wins over a sprite number; with neither, the button gets no
            // new icon.
            if (slot.GetSpritePath().Length > 0)
            {
                SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite(slot.GetSpritePath(), 30, 30, 1f, 1f);
                potionButtons[counter].OverlayIcon = sprite;
            }
            else if (slot.GetSpriteNumber() > -1)
            {
                SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(slot.GetSpriteNumber(), 1f, 1f, slot.GetHueShift());
                potionButtons[counter].OverlayIcon = sprite;
            }
            
            potionButtons[counter].ToolTip = slot.ToolTip;

            // Cost is shown in red when this slot plus the prep cost so far would exceed the
            // kingdom's gold, and in yellow when it fits.
            if (KingdomManager.kingdom.CurrentState != KingdomState.Building && KingdomManager.kingdom.CurrentState != KingdomState.Selling &&  slot.Cost > 0)
            {
               // Example: gold 100, preparation cost 80 and slot cost 30 give 110 > 100, so the
               // red line is used.
               if (slot.Cost + KingdomManager.kingdom.PreparationCost > KingdomManager.kingdom.Gold)
               {
                   potionButtons[counter].ToolTip = "!#a#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost.ToString() + "\n!#w#!" + potionButtons[counter].ToolTip;   
               }
               else
               {
                   potionButtons[counter].ToolTip = "!#y#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost.ToString() + "\n!#w#!" + potionButtons[counter].ToolTip;   
               }
            }
			
			counter++;
        }
		
		
    }
}
