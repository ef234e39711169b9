/*
 * Shows a codex entry for a player class. Three challenge trophy buttons sit along the bottom,
 * with the building picture and title, a description, the portrait and the name stacked above on a
 * paper background. PopulatePanel first takes the quest manager from GameManager, falling back to
 * KingdomManager. It then decides each challenge's frame, tooltip and quest instance using
 * parallel arrays indexed 0 to 2. After that, every element's y is derived from the element placed
 * before it.
 */
using UnityEngine;

public class CodexClassPanel : CodexBasePanel {
	
	protected TextMeshBase	name;
	protected TextMeshBase	desc;
	protected TextMeshBase	buidingName;
	
	protected SpriteBase	portrait;
	protected SpriteBase	buildingPortrait;
	protected PlayerClass	myClass;
	
	protected float			myHeight, myWidth;
	
	public CodexClassPanel()
	{}
	
	public static CodexClassPanel CreateNew(PlayerClass _class, float _width)
	{
		GameObject tObjectPanel = new GameObject();
		CodexClassPanel toReturn = (CodexClassPanel)tObjectPanel.AddComponent(typeof(CodexClassPanel));
		
		toReturn.myClass = _class;
		toReturn.Width = _width;
		
		toReturn.PopulatePanel();
		toReturn.RefreshPanel();
		
		return toReturn;
	}
	
	protected override void PopulatePanel()
	{
		float edgeMargin = 0.2f;
		
		//add class specific quests
		QuestManager qMan;
		if(GameManager.questManager != null)
		{
			qMan = GameManager.questManager;
		}
		else
		{
			qMan = KingdomManager.questManager;
		}
		string trophyTexture = "textures/UI/classChallengeTrophies";
		// Trophy source rectangles, one row per challenge. Here x and z hold the left and right
		// pixel columns, and the default column starts at 0.
		Vector4[] origPos = new Vector4[]{new Vector4(0, 0, 20, 20), new Vector4(0, 20, 20, 40), new Vector4(0, 40, 20, 60)};
		// Left pixel column of the in-progress frame (on) and the completed frame (off). For
		// example, challenge 1 in progress becomes (20, 20, 40, 40).
		int on = 20;
		int off = 40;
		// These defaults remain when the class has no challenge quests.
		string[] tooltips = new string[]{
			TextManager.getTextManager().GetText("ClassChallenge_Unavailable"),
			TextManager.getTextManager().GetText("ClassChallenge_Unavailable"),
			TextManager.getTextManager().GetText("ClassChallenge_Unavailable")
		};
		System.Type[] qs = qMan.GetClassQuests(myClass.GetType());
		QuestBase[] qsi = new QuestBase[3];
		// When any quests are returned, indices 0 to 2 are read from qs, so qs must hold at least
		// three types.
		if(qs.Length > 0)
		{
			foreach(QuestBase q in qMan.CurrentQuests)
			{
				for(int i = 0; i < 3; ++i)
				{
					// Matching uses the exact runtime type. If two current quests share a type,
					// the later one overwrites the earlier.
					if(q.GetType() == qs[i])
					{
						origPos[i].x = on; 
						origPos[i].z = on + 20;
						qsi[i] = q;
						tooltips[i] = q.Description + "\n" + TextManager.getTextManager().GetText("ClassChallenge_ClickToPlay");
					}
				}
			}
			for(int i = 0; i < 3; ++i)
			{
				// A challenge not found among the current quests is instantiated only to supply
				// its Hint and Description for the tooltip.
				if(qsi[i] == null)
				{
					qsi[i] = (QuestBase)InstanceBuilder.Build(qs[i]);
					tooltips[i] = TextManager.getTextManager().GetText("ClassChallenge_Unavailable") + "\n" + qsi[i].Hint;
				}
				// This check runs after the current-quest scan, so a completed challenge takes the
				// off frame and tooltip whether it was in progress or not.
				if(qMan.CompleteQuests.Contains(qs[i]))
				{
					origPos[i].x = off; 
					origPos[i].z = off + 20;
					// If qsi[i] came from CurrentQuests, it is the live quest object, so clearing
					// the reward, item and completion events changes that quest too.
					qsi[i].Reward = 0;
					qsi[i].RewardItem = null;
					qsi[i].ClearCompletionEvents();
					tooltips[i] = qsi[i].Description + "\n" + TextManager.getTextManager().GetText("ClassChallenge_Complete");
				}
			}
		}

	
		ButtonBase[] qButts = new ButtonBase[3];
		for(int i = 0; i < 3; ++i)
		{
			SpriteBase s = SpriteLoader.GetSpriteLoader().CreateSprite(trophyTexture, origPos[i], 2/3f, 2/3f);
			qButts[i] = ButtonBase.CreateNew(2/3f, 2/3f, s, null, null);
			this.AddChild(qButts[i]);
			qButts[i].Visible = true;
			// The tooltip header key is "ClassChallenge_1" through "ClassChallenge_3", followed by
			// the state text built above.
			qButts[i].ToolTip = TextManager.getTextManager().GetText("ClassChallenge_" + (i+1).ToString())  + "\n" + tooltips[i];
		}
		// The middle button is centred first, and the outer two are placed one margin to its left
		// and right.
		qButts[1].transform.localPosition = new Vector3(Width/2 - qButts[1].Width/2, edgeMargin, -0.1f);
		qButts[0].transform.localPosition = new Vector3(qButts[1].transform.localPosition.x - edgeMargin - qButts[0].Width, edgeMargin, -0.1f);
		qButts[2].transform.localPosition = new Vector3(qButts[1].transform.localPosition.x + edgeMargin + qButts[1].Width, edgeMargin, -0.1f);


		// building sprite
		buildingPortrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Codex/Buildings/" + myClass.BuildingName, new Vector4(0, 0, 50, 50), 50/30f, 50/30f);
		AddChild(buildingPortrait);
		buildingPortrait.transform.localPosition = new Vector3(0, qButts[0].transform.localPosition.y + qButts[0].Height + edgeMargin, -0.1f);

		buidingName = TextMeshBase.CreateNew("fonts/PortCred_20");
		buidingName.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		buidingName.Width = Width - buildingPortrait.Width - edgeMargin;
		buidingName.Text = textManager.GetText(myClass.BuildingName + "_Title");
		AddChild(buidingName);
		// The title sits to the right of the building picture, lowered one margin from the
		// picture's top.
		buidingName.transform.localPosition = new Vector3(buildingPortrait.Width + edgeMargin + 0.01f, buildingPortrait.transform.localPosition.y + buildingPortrait.Height - edgeMargin, -0.1f);



		desc = TextMeshBase.CreateNew("fonts/Arial 24");
		desc.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		desc.Width = Width;
		// The description, flavour text and unlock label are joined with blank lines. The block's
		// y adds its height above the building picture's top.
		desc.Text = myClass.Description + "\n\n" + myClass.FlavourText + "\n\n" + textManager.GetText("Codex_unlockedAt");
		AddChild(desc);
		desc.transform.localPosition = new Vector3(0, buildingPortrait.transform.localPosition.y + buildingPortrait.Height + edgeMargin + desc.Height, -0.1f);


		string str = "textures/Portraits/Human/" + myClass.PortraitName;
		// These three class types use the monster portrait folder; every other class uses the
		// human folder.
		if(myClass.GetType() == typeof(ClassGorgon) || myClass.GetType() == typeof(ClassHalfDragon) || myClass.GetType() == typeof(ClassVampire))
		{
			str = "textures/Portraits/Monster/" + myClass.PortraitName;
		}

		portrait = SpriteLoader.GetSpriteLoader().CreateSprite(str, new Vector4(0, 0, 128, 128), 3f, 3f);
		AddChild(portrait);
		portrait.transform.localPosition = new Vector3(0, desc.transform.localPosition.y + edgeMargin, -0.1f);

		name = TextMeshBase.CreateNew("fonts/PortCred_20");
		name.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		name.Text = myClass.Name;
		AddChild(name);
		name.transform.localPosition = new Vector3(portrait.Width + edgeMargin + 0.01f, portrait.transform.localPosition.y + portrait.Height - edgeMargin, -0.1f);
	
		SpriteBase bg = SpriteLoader.GetSpriteLoader().CreatePaperSprite(Width, portrait.transform.localPosition.y + portrait.Height + edgeMargin);
		SetBackground(bg);
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// Only the name and description are normalised. The building title and buttons keep their
		// PopulatePanel positions.
		name.NormalisePosition();
		desc.NormalisePosition();
	}

	public override void MarkAsRead(string _codexString)
    {
		if(InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
		{
			InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
			//new symbol
			DDGameObject New = GetNewSymbol();
			portrait.AddChild(New);
			New.transform.localPosition = new Vector3(-0.2f, portrait.Height+0.2f, -0.1f);
		}
    }
}
