/*
 * Replaces the building panel's upgrade button and inner frame with a grid of eighteen
 * monster-head icons, four per row, each labelled with a gold value. A head whose type has a
 * recorded trophy value shows that value. Any other head is drawn black and shows a default price
 * that depends on how many trophy values the kingdom has recorded. CreateNew sets the building and
 * an 18 by 18 background, then populates and refreshes the panel and registers it as a popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TaxidermistPanel : BuildingBasePanel
{
    ScrollingGroup availableQuests;
    ToggleButtonGroup availableQuestsGroup;
    TextMeshBase panelText;
	TextMeshBase demandText;
	TextMeshBase demandName;

    public static TaxidermistPanel CreateNew(BuildingBase _building)
    {
        GameObject go = new GameObject();
        TaxidermistPanel panel = (TaxidermistPanel)go.AddComponent(typeof(TaxidermistPanel));

        panel.building = _building;

        panel.SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 18, 18);
        panel.transform.localPosition = new Vector3(1f, 1f, -10f);

        panel.PopulatePanel();

        panel.RefreshPanel();

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

        return panel;
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }
	
	
    protected override void PopulatePanel()
    {
        base.PopulatePanel();
		
        upgradeButton.Destroy();
        cosmeticPanel1.Destroy();

        panelText = TextMeshBase.CreateNew();
        AddChild(panelText);

        panelText.transform.localPosition = new Vector3(10f, 15f, -1f);
        panelText.Text = TextManager.getTextManager().GetText("Taxidermist_Description");
        panelText.Width = 7;
		
		// A new InnerBuildingPanel takes the destroyed frame's place, 7.75 by 12.5, with its top
		// edge at startY 15.
		cosmeticPanel1 = InnerBuildingPanel.CreateNew();
        AddChild(cosmeticPanel1);
        cosmeticPanel1.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 7.75f, 12.5f);
		
		List<Type> itemList = new List<Type>();
		
		itemList.Add(typeof(AnimatedArmourHead));
		itemList.Add(typeof(BanditHead));
		itemList.Add(typeof(DjinnHead));
		itemList.Add(typeof(DragonSpawnHead));
		itemList.Add(typeof(DruidHead));
		itemList.Add(typeof(GoatHead));
		itemList.Add(typeof(GoblinHead));
		itemList.Add(typeof(GolemHead));
		itemList.Add(typeof(GooBlobHead));
		itemList.Add(typeof(GorgonHead));
		itemList.Add(typeof(MeatManHead));
		itemList.Add(typeof(MinotaurHead));
		itemList.Add(typeof(NagaHead));
		itemList.Add(typeof(SerpentHead));
		itemList.Add(typeof(VampireHead));
		itemList.Add(typeof(WarlockHead));
		itemList.Add(typeof(WraithHead));
		itemList.Add(typeof(ZombieHead));
		
		int headsPerRow = 4;
		float space = 0.75f;
		float startX = 1;
		float startY = 15f;
		
		cosmeticPanel1.transform.localPosition = new Vector3(startX, startY - cosmeticPanel1.Height, -0.05f);
		
		// itemsIn counts the head about to be placed in the row and resets after the fourth, so
		// the 18 heads fill rows of 4, 4, 4, 4 and 2.
		int itemsIn = 1;
		float currX = startX + space;
		float currY = startY - 1f - space;
		
		foreach(Type type in itemList){
			
			// Every listed type must build to a MonsterHeadItem, or the cast throws.
			MonsterHeadItem item = (MonsterHeadItem)InstanceBuilder.Build(type);
			
			ButtonBase button = ButtonBase.CreateNew(1f, 1f, item.CreateSprite(1f, 1f));
			AddChild(button);
			button.LocalPosition = new Vector3(currX, currY, -0.1f);
			
			TextMeshBase typeValue = TextMeshBase.CreateNew("Fonts/Arial 24");
			
			int mod = 150;
			
			// With no recorded values the count is 0 and falls to the default of 300, as does any
			// count of 4 or more.
			switch(KingdomManager.kingdom.MonsterTrophyValues.Count)
			{
				case 1:
					mod = 150;
				break;
				
				case 2:
					mod = 200;
				break;
				
				case 3:
					mod = 250;
				break;
				
				default:
					mod = 300;
				break;
			}
				
			button.ToolTip = item.Name;

			if (KingdomManager.kingdom.MonsterTrophyValues.ContainsKey(type))
			{
				typeValue.Text = "!#y#!" + KingdomManager.kingdom.MonsterTrophyValues[type] + "g";
			}
			else
			{
				button.Color = Color.black;
				button.MouseOver();
				typeValue.Text = "!#y#!" + mod + "g";
			}
			
			
			AddChild(typeValue);
			// The label is centred under its button, 0.2 below the button's y.
			typeValue.LocalPosition = new Vector3(button.LocalPosition.x + button.Width / 2 - typeValue.Width / 2, currY - 0.2f, -0.1f);
			typeValue.NormalisePosition();
			
			itemsIn++;
			
			// The next head starts one button width plus 0.75 further right, so heads step 1.75
			// apart from x 1.75.
			currX = button.LocalPosition.x + button.Width + space;
			
			if (itemsIn > headsPerRow)
			{
				itemsIn = 1;
				currX = startX + space;
				// A new row starts below the last label, lower by the label's height plus 1.5.
				currY = typeValue.LocalPosition.y - typeValue.Height - 1.5f;
			}
		}
	}

    public override void RefreshPanel()
    {
        base.RefreshPanel();
	}
}
