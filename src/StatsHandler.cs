/*
 * Turns gameplay events into stat records and sends them out through FileIO. Every god worship,
 * conversion, pact and consensus event becomes a SaveStatEvent under the "GodWorship" action,
 * carrying the god's name. A shop pickup becomes a "ShopItem" stat carrying the item's type name.
 * The SaveStatEvent handler then passes each record to FileIO.SaveStat with the current profile
 * name and FileIO's version.
 */
using UnityEngine;
using System.Collections.Generic; // for Lists
using System;

public class StatsHandler : GameEventHandler
{
    private FileIO fileIO;

    public StatsHandler() : base(500)
    {
        fileIO = new FileIO();

        typeList.Add(typeof(SaveStatEvent));
        typeList.Add(typeof(WorshipGodEvent));
        typeList.Add(typeof(ConvertGodEvent));
        typeList.Add(typeof(BoonScholarPactEvent));
        typeList.Add(typeof(BoonWarriorPactEvent));
        typeList.Add(typeof(BoonAlchemistPactEvent));
        typeList.Add(typeof(BoonBodyPactEvent));
        typeList.Add(typeof(BoonSpiritPactEvent));
        typeList.Add(typeof(BoonConsensusEvent));
        typeList.Add(typeof(ShopPickupEvent));      
    }
            
    public virtual void ProcessGameEvent(SaveStatEvent _event)
    {
        // The stat key is the action, a space, and the event's run guid, such as "GodWorship"
        // followed by a space and the guid. The version is passed as a string.
        fileIO.SaveStat(_event.action + " " + _event.runGuid, _event.info, InfoCarrier.GetInfoCarrier().ProfileName, fileIO.Version.ToString());
    }
    public virtual void ProcessGameEvent(WorshipGodEvent _event)
    {
        // All eight god and boon handlers use the same "GodWorship" action, so worship, conversion
        // and the pacts can't be told apart in the stat. Only the god's name is kept.
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
    }
    public virtual void ProcessGameEvent(ConvertGodEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
    }
    public virtual void ProcessGameEvent(BoonScholarPactEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
    }
    public virtual void ProcessGameEvent(BoonWarriorPactEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
    }
    public virtual void ProcessGameEvent(BoonAlchemistPactEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
    }
    public virtual void ProcessGameEvent(BoonBodyPactEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
    }
    public virtual void ProcessGameEvent(BoonSpiritPactEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
    }
    public virtual void ProcessGameEvent(BoonConsensusEvent _event)
    {
        EventManager.AddEvent(new SaveStatEvent("GodWorship", _event.god.Name));
    }

    public virtual void ProcessGameEvent(ShopPickupEvent _event)
    {
        // The info is the runtime type of the picked-up item, given by Type.ToString, not a
        // display name.
        EventManager.AddEvent(new SaveStatEvent("ShopItem", _event.shop.item.GetType().ToString()));
    }

}
