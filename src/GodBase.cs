/*
 * Holds one god's state for a run: display data, boons with used flags and rising costs, the
 * altars registered for it, and a rolling log of piety messages. AddAltar fills the altar list.
 * ActivateAltar, GetNearestAltar and AddSpokenMessage filter that list to altars whose god has
 * this object's exact runtime type. AddPietyMessage appends to the log and rebuilds LastMessage
 * from the newest entries that fit a fixed text box, then queues a UI refresh. InvokePunishment
 * chains these steps, and the constructor leaves graphic, spriteNumber, portraitNum, punishMessage
 * and punishCodex at their defaults.
 */
using UnityEngine;
using System.Collections.Generic;

public class GodBase
{

    protected SpriteBase graphic;
    protected int spriteNumber;
    protected int portraitNum;
    protected System.Type handlerType;
    protected string name;
    protected string description;
    protected string lastMessage;
    protected string punishMessage;
    protected string punishCodex;

    protected List<BoonInfo> boons;
    protected List<BoonInfo> convertGods;
    protected BoonInfo worshipBoon;
    protected BoonInfo convertBoon;

    protected GodActiveInfoPanel panel;

    protected Color glowColor;

    protected List<AltarInteraction> altarList;

    /// <summary>
    /// Every formatted entry ever logged, oldest first; the list only grows, and LastMessage is
    /// built from its tail.
    /// </summary>
    private List<string> pietyMessages;
    /// <summary>
    /// Incremented before each entry is formatted, so the first entry is numbered 1.
    /// </summary>
    private int messageCount;
    public bool boonsReduced;

    public GodBase(string _name, string _description, System.Type _handlerType)
    {
        name = _name;
        description = _description;
        handlerType = _handlerType;
        boons = new List<BoonInfo>();
        pietyMessages = new List<string>();
        convertGods = new List<BoonInfo>();
        worshipBoon = new BoonInfo();
        convertBoon = new BoonInfo();
        // The convert boon starts free, unused and with an empty name; only its description is
        // localized.
        convertBoon.cost = 0;
        convertBoon.displayEffects = new BoonEffectManager();
        convertBoon.name = string.Empty;
        convertBoon.description = TextManager.getTextManager().GetText("God_Convert_Desc");
        convertBoon.used = false;
        // The default glow is mid grey at half alpha.
        glowColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        altarList = new List<AltarInteraction>();
    }

    public int SpriteNumber
    {
        get
        {
            return spriteNumber;
        }
    }

    public List<AltarInteraction> Altars
    {
        get
        {
            // Returns a fresh copy, so callers can add or remove entries without altering the
            // god's own altar list.
            return new List<AltarInteraction>(altarList);
        }
    }

    public Vector3 Position
    {
        get
        {
            // With no graphic the getter yields (0, 0, 0) and the setter silently ignores the
            // value.
            if (graphic != null)
            {
                return graphic.transform.position;
            }

            return new Vector3();
        }
        set
        {
            if (graphic != null)
            {
                graphic.transform.position = value;
            }
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
    }

    public string Description
    {
        get
        {
            return description;
        }
    }

    public string LastMessage
    {
        get
        {
            return lastMessage;
        }
        set
        {
            lastMessage = value;
        }
    }

    public string PunishMessage
    {
        get
        {
            return punishMessage;
        }
    }

    public string PunishCodex
    {
        get
        {
            return punishCodex;
        }
    }

    public BoonInfo WorshipBoon
    {
        get
        {
            return worshipBoon;
        }
    }

    public BoonInfo ConvertBoon
    {
        get
        {
            return convertBoon;
        }
    }

    public int PortraitNum
    {
        get
        {
            return portraitNum;
        }
    }

    public System.Type HandlerType
    {
        get
        {
            return handlerType;
        }
    }

    public List<BoonInfo> Boons
    {
        get
        {
            // Returns the live list, not a copy, so changes made through it are seen by the boon
            // methods below.
            return boons;
        }
        set
        {
            boons = value;
        }
    }

    public List<BoonInfo> ConvertGods
    {
        get
        {
            return convertGods;
        }
    }

    public GodActiveInfoPanel Panel
    {
        get
        {
            return panel;
        }
    }

    public Color GlowColor
    {
        get
        {
            return glowColor;
        }
    }

    public void SetBoonUsed(GodBoonEvent _boonEvent)
    {
        // Scans every boon and keeps the last index whose boonEventType equals the event's runtime
        // type; with no match nothing changes.
        int index = -1;
        for (int i = 0; i < boons.Count; i++)
        {
            if (boons[i].boonEventType == _boonEvent.GetType())
            {
                index = i;
            }
        }

        if (index != -1)
        {
            BoonInfo newInfo = boons[index];
            // Repeatable boons are never marked used, but every matched boon has its cost raised:
            // cost 10 with costIncrease 5 becomes 15.
            if (!newInfo.repeatable)
            {
                newInfo.used = true;
            }

            newInfo.cost = boons[index].cost + newInfo.costIncrease;

            // The edited entry is written back at the same index so the list holds the new values.
            boons[index] = newInfo;
        }
    }
    
    public void SetBoonAvailable(GodBoonEvent _boonEvent)
    {
        int index = -1;
        for (int i = 0; i < boons.Count; i++)
        {
            if (boons[i].boonEventType == _boonEvent.GetType())
            {
                index = i;
            }
        }

        if (index != -1)
        {
            BoonInfo newInfo = boons[index];
            // Clears used only for non-repeatable boons, and the cost still rises here too: 15
            // with costIncrease 5 becomes 20.
            if (!newInfo.repeatable)
            {
                newInfo.used = false;
            }
            newInfo.cost = boons[index].cost + newInfo.costIncrease;
            boons[index] = newInfo;
        }
    }

    /// <summary>
    /// Marks every non-repeatable boon used without changing any cost; repeatable entries are
    /// written back unchanged.
    /// </summary>
    public void SetAllBoonsUsed()
    {
        for (int i = 0; i < boons.Count; i++)
        {
            BoonInfo newInfo = boons[i];
            if (!newInfo.repeatable)
            {
                newInfo.used = true;
            }
            boons[i] = newInfo;
        }
    }

    public void ActivateAltar()
    {
        foreach(AltarInteraction alter in altarList)
        {
            // Compares the altar god's runtime type with this object's type rather than checking
            // identity, so an altar bound to any instance of the same class is activated.
            if (alter != null && alter.god.GetType() == GetType())
            {
                alter.Activate();
            }
        } 
    }

    public virtual void InvokePunishment()
    {
        // The log entry uses piety 0, so it takes the non-positive branch of AddPietyMessage.
        EventManager.AddEvent(new AnimGodAngerEvent(0.01f));
        AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Punishment"), 0);
        AddSpokenMessage(punishMessage);
        // GodBase does not override ToString, so unless a subclass does, the codex entry receives
        // the type name.
        EventManager.AddEvent(new CodexAddGodPunishEntryEvent(this.ToString()));
    }

    public void AddSpokenMessage(string _message)
    {
        AltarInteraction _altar = GetNearestAltar();

        // The speaker sprite comes from spriteNumber at scale 1 in both branches.
        SpriteBase spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, 1f, 1f);
        if (_altar == null)
        {
            // When no altar qualifies, the bubble goes to the fixed point (5, 8) with bubble type
            // none.
            SpeechBubblePanel.CreateNew(_message, spriteBase, ImageAlign.left, new Vector2(5, 8), SpeechBubbleAlign.none, SpeechBubbleType.none);
        }
        else
        {
            // Centres the bubble on the altar's cell: level origin plus grid coordinate plus 0.5,
            // so a level at x 10 with gridX 3 gives x 13.5.
            SpeechBubblePanel.CreateNew(
                _message,
                spriteBase,
                ImageAlign.left,
                new Vector2(_altar.ParentLevel.transform.position.x + _altar.gridX + 0.5f, _altar.ParentLevel.transform.position.y + _altar.gridY + 0.5f),
                SpeechBubbleAlign.none,
                SpeechBubbleType.speech);
        }
    }

    public void AddPietyMessage(string message, int piety)
    {
        messageCount++;
        string finalMessage = string.Empty;

        // Only positive piety gets the God_PietyPlus text and the '!#g#!' tag. Zero and negative
        // values fall to the else branch and print the number as is, for example -3.
        if (piety > 0)
        {
            string pietyString = TextManager.getTextManager().GetText("God_PietyPlus") + piety + " " + TextManager.getTextManager().GetText("Piety");
            // The entry number and the piety text both go through the same God_PietyLogNumber
            // format, then the message follows after a space.
            finalMessage = "!#g#!" + string.Format(TextManager.getTextManager().GetText("God_PietyLogNumber"), messageCount) + string.Format(TextManager.getTextManager().GetText("God_PietyLogNumber"), pietyString) + " " + message;
        }
        else
        {
            string pietyString = piety + " " + TextManager.getTextManager().GetText("Piety");
            finalMessage = "!#a#!" + string.Format(TextManager.getTextManager().GetText("God_PietyLogNumber"), messageCount) + string.Format(TextManager.getTextManager().GetText("God_PietyLogNumber"), pietyString) + " " + message;

        }

        pietyMessages.Add(finalMessage);

        // Rebuilds lastMessage from scratch in a temporary text mesh 5.8 wide. It starts from the
        // newest entry and adds each older entry below the ones before it.
        lastMessage = string.Empty;
        bool flag = true;
        int messageNum = pietyMessages.Count;

        TextMeshBase textBase = TextMeshBase.CreateNew();
        textBase.Width = 5.8f;
        string _str = string.Empty;

        while (flag)
        {
            messageNum--;
            if (messageNum < 0)
            {
                break;
            }
            _str += "\n" + pietyMessages[messageNum];
            textBase.Text = _str;
            // Stops at the first text taller than 7.5, and lastMessage keeps the last version that
            // fit. With three entries it tries the newest, then newest plus middle, then all
            // three; if even the newest alone is too tall, lastMessage stays empty.
            if (textBase.Height > 7.5f)
            {
                flag = false;
            }
            else
            {
                lastMessage = _str;
            }
        }

        // The measuring mesh is destroyed before the refresh is queued, so only lastMessage
        // outlives the call.
        textBase.Destroy();
        EventManager.AddEvent(new UIRefreshPanelsEvent());
    }

    public void SetupGraphic()
    {

    }

    public void AddAltar(AltarInteraction _altar)
    {
        altarList.Add(_altar);
    }

    /// <summary>
    /// Returns a random candidate, not the closest one. A candidate must be non-null, belong to
    /// this god's type, lie on the current grid and have its cell revealed.
    /// </summary>
    protected AltarInteraction GetNearestAltar()
    {
        List<AltarInteraction> newList = new List<AltarInteraction>();

        foreach(AltarInteraction alter in altarList)
        {
            if (alter != null && alter.god.GetType() == GetType() && 
                alter.ParentLevel == GameManager.gridManager.CurrentGrid && 
                alter.ParentLevel.IsRevealed(alter.gridX, alter.gridY))
            {
                newList.Add(alter);
            }
        }

        if (newList.Count > 0)
        {
            // Unity's integer Random.Range excludes its upper bound, so any index from 0 to Count
            // - 1 can be picked; with no candidates the method returns null.
            return newList[Random.Range(0, newList.Count)];
        }

        return null;
    }

    public virtual void CreateGodMenu()
    {
        // Each call builds a new menu and queues it for registration as a popup.
        GodMenuPanel _menu = GodMenuPanel.CreateNew(this);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(_menu));
    }

    public virtual GodActiveInfoPanel CreateInfoPanel()
    {
        // Creates the info panel on first use and returns the cached instance afterwards.
        if (panel == null)
        {
            panel = GodActiveInfoPanel.CreateNew(this);
        }

        return panel;
    }
}
