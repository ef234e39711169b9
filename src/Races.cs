/*
 * Defines the playable races as PlayerRace subclasses. Each constructor passes a localized name
 * and description, a hero texture path and an integer to the base, then sets portrait and sprite
 * fields. Races with their own class sheet register it at once through the global SpriteLoader, so
 * constructing one of them changes loader state. The three races with the Monster portrait skip
 * that step and hide the codex. SetupHandlers is a separate step that registers a race-specific
 * handler with the global EventManager.
 */
using UnityEngine;

public class RaceDwarf : PlayerRace
{
    public RaceDwarf() : base(TextManager.getTextManager().GetText("RaceName_Dwarf"), TextManager.getTextManager().GetText("RaceDesc_Dwarf"), "textures/HeroPriest", 80)
    {
        portraitName = "Dwarf";

        // sheetName is assigned before the call below because the SpriteSheet is built from it.
        sheetName = "textures/DwarfClassSheet";
        spriteNum = 22530;
        // Every race with its own sheet makes this call with the same first argument and the same
        // layout values, differing only in sheetName. The order in which races are constructed
        // therefore decides which of these calls comes last.
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30f, 30f, new Vector4(1f, 1f, 1f, 1f)));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        // _player is not used. Each call creates a new RaceDwarfHandler, so calling it twice hands
        // EventManager two separate handler objects.
        EventManager.AddHandler(new RaceDwarfHandler());
    }

}

public class RaceElf : PlayerRace
{
    /// <summary>
    /// Elf is the only race here given the HeroThief texture path.
    /// </summary>
    public RaceElf() : base(TextManager.getTextManager().GetText("RaceName_Elf"), TextManager.getTextManager().GetText("RaceDesc_Elf"), "textures/HeroThief", 70)
    {
        portraitName = "Elf";

        sheetName = "textures/ElfClassSheet";
        spriteNum = 22529;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30f, 30f, new Vector4(1f, 1f, 1f, 1f)));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceElfHandler());
    }
}

public class RaceGnome : PlayerRace
{
    public RaceGnome() : base(TextManager.getTextManager().GetText("RaceName_Gnome"), TextManager.getTextManager().GetText("RaceDesc_Gnome"), "textures/HeroPriest", 90)
    {
        portraitName = "Gnome";

        sheetName = "textures/GnomeClassSheet";
        spriteNum = 22532;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30f, 30f, new Vector4(1f, 1f, 1f, 1f)));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceGnomeHandler());
    }

}

public class RaceGoblin : PlayerRace
{
    public RaceGoblin() : base(TextManager.getTextManager().GetText("RaceName_Goblin"), TextManager.getTextManager().GetText("RaceDesc_Goblin"), "textures/HeroPriest", 85)
    {
        portraitName = "Goblin";

        sheetName = "textures/GoblinClassSheet";
        spriteNum = 22533;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30f, 30f, new Vector4(1f, 1f, 1f, 1f)));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceGoblinHandler());
    }

}

public class RaceGorgon : PlayerRace
{
    public RaceGorgon() : base(TextManager.getTextManager().GetText("RaceName_Gorgon"), TextManager.getTextManager().GetText("RaceDesc_Gorgon"), "textures/HeroWizard", 100)
    {
        // Monster races set the shared portrait name and turn off the codex. They set no sheetName
        // or spriteNum and make no ChangeSpriteSheet call, so those fields keep their base values.
        portraitName = "Monster";
        showCodex = false;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceGorgonHandler());
    }

}

public class RaceHalfDragon : PlayerRace
{
    public RaceHalfDragon() : base(TextManager.getTextManager().GetText("RaceName_HalfDragon"), TextManager.getTextManager().GetText("RaceDesc_HalfDragon"), "textures/HeroWizard", 100)
    {
        portraitName = "Monster";
        showCodex = false;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceHalfDragonHandler());
    }

}

public class RaceHalfling : PlayerRace
{
    public RaceHalfling() : base(TextManager.getTextManager().GetText("RaceName_Halfling"), TextManager.getTextManager().GetText("RaceDesc_Halfling"), "textures/HeroPriest", 80)
    {
        portraitName = "Halfling";

        sheetName = "textures/HalflingClassSheet";
        spriteNum = 22531;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30f, 30f, new Vector4(1f, 1f, 1f, 1f)));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceHalflingHandler());
    }
}

public class RaceHuman : PlayerRace
{
    public RaceHuman() : base(TextManager.getTextManager().GetText("RaceName_Human"), TextManager.getTextManager().GetText("RaceDesc_Human"), "textures/HeroWizard", 100)
    {
        // Human sets no portraitName, so it keeps whatever the base constructor assigns.
        sheetName = "textures/HumanClassSheet";
        spriteNum = 22528;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30f, 30f, new Vector4(1f, 1f, 1f, 1f)));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        // Like the other races, this registers a fresh handler and ignores the player argument.
        EventManager.AddHandler(new RaceHumanHandler());
    }

}

public class RaceOrc : PlayerRace
{
    public RaceOrc() : base(TextManager.getTextManager().GetText("RaceName_Orc"), TextManager.getTextManager().GetText("RaceDesc_Orc"), "textures/HeroPriest", 80)
    {
        portraitName = "Orc";

        sheetName = "textures/OrcClassSheet";
        spriteNum = 22534;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30f, 30f, new Vector4(1f, 1f, 1f, 1f)));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceOrcHandler());
    }

}

public class RaceVampire : PlayerRace
{
    public RaceVampire() : base(TextManager.getTextManager().GetText("RaceName_Vampire"), TextManager.getTextManager().GetText("RaceDesc_Vampire"), "textures/HeroWizard", 120)
    {
        portraitName = "Monster";
        showCodex = false;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceVampireHandler());
    }

}
