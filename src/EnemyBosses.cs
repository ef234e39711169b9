/// <summary>
/// Defines fixed boss enemies, each a subclass that changes a level-built enemy by setting its
/// display name and speech from textManager keys, a sprite number or portrait path, an optional
/// drop item and a set of combat effects. Each SetupLife and SetupDamage override calls the base
/// version first and then either replaces the result with a fixed number or scales it with a
/// truncating cast. After changing HealthMax, every SetupLife override copies it into Health so the
/// boss starts at full health. Several bosses build their portrait path from the current player's
/// race.
/// </summary>
public class NamtarBoss6 : EnemyBoss {
    /// <summary>
    /// The level is passed straight to the base constructor, and this body then replaces the base's
    /// appearance, text and effects.
    /// </summary>
    public NamtarBoss6 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_NamtarBoss1");
        speech = textManager.GetText ("EnemyBossSpeech_NamtarBoss6");
        spriteNumber = 5121;
        // A new drop item is created for each boss instance, so no two bosses share one item
        // object.
        dropItem = new NamtarWardItem ();
        // Effects added by type let the effect collection create them with their default settings;
        // bosses that need custom settings use AddEffectInstance instead.
        Effects.AddEffect (typeof (CowardlyEffect));
        Effects.AddEffect (typeof (MagicRetaliationEffect));
        Effects.AddEffect (typeof (UndeadEffect));
    }

    /// <summary>
    /// Runs base.SetupDamage first so any base-side setup still happens, then discards the base
    /// damage value.
    /// </summary>
    protected override void SetupDamage () {
        base.SetupDamage ();

        // Every hit is fixed at 1 whatever the level, so the danger has to come from the effects
        // added in the constructor.
        Damage = 1;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Halves the base maximum and truncates it: a base of 25 becomes 12, because 12.5 is cut
        // down to 12.
        HealthMax = (int)(HealthMax * 0.5f);
        // Health is set after HealthMax changes; without this step the boss would keep the health
        // it had before the halving.
        Health = HealthMax;
    }
}

public class BinlorPuzzleBoss01 : EnemyBoss {
    public BinlorPuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_GooBlob");
        spriteNumber = 8193;
        // AddEffectInstance registers a prebuilt effect under its type, which allows constructor
        // arguments that AddEffect by type cannot pass.
        Effects.AddEffectInstance (typeof (PhysicalResistEffect), new PhysicalResistEffect (Effects, 50, 100));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // The fixed value ignores _level, so this boss has 8 health at any level.
        HealthMax = 8;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // Writes the lowercase damage member directly and replaces whatever base.SetupDamage
        // produced.
        damage = 11;
    }
}

/// <summary>
/// Same sprite, name and resistance as BinlorPuzzleBoss01; only the health (23 instead of 8) and
/// damage (9 instead of 11) differ.
/// </summary>
public class BinlorPuzzleBoss02 : EnemyBoss {
    public BinlorPuzzleBoss02 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_GooBlob");
        spriteNumber = 8193;
        Effects.AddEffectInstance (typeof (PhysicalResistEffect), new PhysicalResistEffect (Effects, 50, 100));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 23;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 9;
    }
}

public class BinlorPuzzleBoss03 : EnemyBoss {
    public BinlorPuzzleBoss03 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_BinlorPuzzle");
        speech = textManager.GetText ("EnemyBossSpeech_BinlorPuzzle");
        // "Human" is the fallback portrait folder, used when there is no player or the player's
        // race portrait is "Monster".
        string race = "Human";
        // The null check comes first because the player may not exist yet when the boss is built,
        // and reading Race from a null player would throw.
        if (GameManager.player != null) {
            // A "Monster" portrait race is swapped for Human, so a Monster player meets a Human
            // sorcerer instead of a Monster one.
            if (GameManager.player.Race.PortraitName != "Monster") {
                race = GameManager.player.Race.PortraitName;
            }
        }
        // For example, a player whose race PortraitName is "Elf" gives
        // "textures/Portraits/Elf/Sorcerer", and a Monster player gives
        // "textures/Portraits/Human/Sorcerer".
        spriteName = "textures/Portraits/" + race + "/Sorcerer";
        spriteNumber = 4102;
        // spriteFlip is set on each portrait-based boss in this file.
        spriteFlip = true;
        // A resistance instance is added first and magic damage second; this boss is the only
        // Binlor one with magic damage.
        Effects.AddEffectInstance (typeof (PhysicalResistEffect), new PhysicalResistEffect (Effects, 25, 100));
        Effects.AddEffect (typeof (MagicDamageEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 75;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 4;
    }
}

/// <summary>
/// This boss has no effects, so only the fixed health and damage below set it apart from the base
/// enemy.
/// </summary>
public class DraculPuzzleBoss01 : EnemyBoss {
    public DraculPuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_DragonSpawn");
        // The same sprite number is also used by DraculPuzzleBoss02 and TutorialPuzzleBoss05.
        spriteNumber = 8197;

    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 8;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 7;
    }
}

public class DraculPuzzleBoss02 : EnemyBoss {
    public DraculPuzzleBoss02 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_DragonSpawn");
        spriteNumber = 8197;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 62;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 9;
    }
}

public class DraculPuzzleBoss03 : EnemyBoss {
    public DraculPuzzleBoss03 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_DraculPuzzle");
        speech = textManager.GetText ("EnemyBossSpeech_DraculPuzzle");
        // Unlike the other portrait bosses, this path is fixed and does not depend on the player's
        // race.
        spriteName = "textures/Portraits/Orc/Paladin";
        spriteNumber = 4107;
        spriteFlip = true;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 92;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 12;
    }
}

/// <summary>
/// Low health (11) paired with high damage (21) makes this boss hit hard but fall fast.
/// </summary>
public class EarthPuzzleBoss01 : EnemyBoss {
    public EarthPuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Golem");
        spriteNumber = 8192;

    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 11;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 21;
    }
}

public class EarthPuzzleBoss03 : EnemyBoss {
    public EarthPuzzleBoss03 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_EarthPuzzle");
        speech = textManager.GetText ("EnemyBossSpeech_EarthPuzzle");
        // Same race fallback as the other portrait bosses, here choosing the Tinker portrait.
        string race = "Human";
        if (GameManager.player != null) {
            if (GameManager.player.Race.PortraitName != "Monster") {
                race = GameManager.player.Race.PortraitName;
            }
        }
        // With no player or a Monster player this resolves to "textures/Portraits/Human/Tinker".
        spriteName = "textures/Portraits/" + race + "/Tinker";
        spriteNumber = 4109;
        spriteFlip = true;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 38;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 24;
    }
}

/// <summary>
/// Three effects are added by type with no custom settings; GGPuzzleBoss02 repeats this set and
/// differs only in damage.
/// </summary>
public class GGPuzzleBoss01 : EnemyBoss {
    public GGPuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Vampire");
        spriteNumber = 5126;
        Effects.AddEffect (typeof (UndeadEffect));
        Effects.AddEffect (typeof (LifeStealEffect));
        Effects.AddEffect (typeof (MagicRetaliationEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 10;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 21;
    }
}

public class GGPuzzleBoss02 : EnemyBoss {
    public GGPuzzleBoss02 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Vampire");
        spriteNumber = 5126;
        Effects.AddEffect (typeof (UndeadEffect));
        Effects.AddEffect (typeof (LifeStealEffect));
        Effects.AddEffect (typeof (MagicRetaliationEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 10;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // The only change from GGPuzzleBoss01 is damage of 25 instead of 21; health stays at 10.
        damage = 25;
    }
}

public class GGPuzzleBoss03 : EnemyBoss {
    public GGPuzzleBoss03 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_PuzzleVampire");
        speech = textManager.GetText ("EnemyBossSpeech_PuzzleVampire");
        // The portrait path uses the Monster folder directly, without the player-race lookup the
        // other portrait bosses use.
        spriteName = "textures/Portraits/Monster/Vampire";
        spriteNumber = 22541;
        spriteFlip = true;
        Effects.AddEffect (typeof (UndeadEffect));
        Effects.AddEffect (typeof (LifeStealEffect));
        Effects.AddEffect (typeof (MagicDamageEffect));
        // This boss stacks undead, life steal, magic damage and a physical resistance instance,
        // the widest set among the GG bosses.
        Effects.AddEffectInstance (typeof (PhysicalResistEffect), new PhysicalResistEffect (Effects, 50, 100));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 50;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // Damage is a fixed 127 against 50 health, far above the other GG bosses.
        damage = 127;
    }
}

public class GnomePuzzleBoss01 : EnemyBoss {
    public GnomePuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Serpent");
        spriteNumber = 5125;
        // All the Gnome and Halfling bosses share this serpent sprite and poison strike; they
        // differ in health, damage and extra effects.
        Effects.AddEffect (typeof (PoisonStrikeEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 41;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 9;
    }
}

public class GnomePuzzleBoss02 : EnemyBoss {
    public GnomePuzzleBoss02 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Serpent");
        spriteNumber = 5125;
        Effects.AddEffect (typeof (PoisonStrikeEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // GnomePuzzleBoss02 has less health (20) than GnomePuzzleBoss01 (41) but deals more damage
        // (11 instead of 9).
        HealthMax = 20;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 11;
    }
}

public class GnomePuzzleBoss03 : EnemyBoss {
    public GnomePuzzleBoss03 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Serpent");
        spriteNumber = 5125;
        Effects.AddEffect (typeof (PoisonStrikeEffect));
        // Adding magic retaliation on top of the poison strike is what sets this boss apart from
        // the first two Gnome bosses.
        Effects.AddEffect (typeof (MagicRetaliationEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 56;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 13;
    }
}

/// <summary>
/// This class has no SetupDamage override, so it keeps whatever damage the base computes for its
/// level.
/// </summary>
public class HalflingPuzzleBoss01 : EnemyBoss {
    public HalflingPuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Serpent");
        spriteNumber = 5125;
        Effects.AddEffect (typeof (PoisonStrikeEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Scales rather than replaces: a base maximum of 14 becomes 42.
        HealthMax = HealthMax * 3;
        Health = HealthMax;
    }
}

public class HalflingPuzzleBoss02 : EnemyBoss {
    public HalflingPuzzleBoss02 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Serpent");
        spriteNumber = 5125;
        Effects.AddEffect (typeof (PoisonStrikeEffect));
        // This boss adds first strike beside poison strike, unlike the other two Halfling bosses.
        Effects.AddEffect (typeof (FirstStrikeEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Truncating scale by one and a half: a base of 15 becomes 22 (22.5 cut down), and a base
        // of 16 becomes 24.
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 21;
    }
}

public class HalflingPuzzleBoss03 : EnemyBoss {
    public HalflingPuzzleBoss03 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Serpent");
        spriteNumber = 5125;
        Effects.AddEffect (typeof (PoisonStrikeEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // HalflingPuzzleBoss03 sets a fixed 58 instead of scaling, so its health does not follow
        // the level.
        HealthMax = 58;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 21;
    }
}

public class JJPuzzleBoss01 : EnemyBoss {
    public JJPuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Goblin");
        // Only some bosses set speech; those that don't leave it as the base set it.
        speech = textManager.GetText ("EnemyBossSpeech_Goblin");
        spriteNumber = 5123;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 20;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // JJPuzzleBoss01 and JJPuzzleBoss02 share the damage of 12, so the portrait boss differs
        // mainly in having 79 health instead of 20.
        damage = 12;
    }
}

public class JJPuzzleBoss02 : EnemyBoss {
    public JJPuzzleBoss02 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_JJPuzzle");
        speech = textManager.GetText ("EnemyBossSpeech_JJPuzzle");
        string race = "Human";
        if (GameManager.player != null) {
            if (GameManager.player.Race.PortraitName != "Monster") {
                race = GameManager.player.Race.PortraitName;
            }
        }
        // Resolves through the same race fallback to the Wizard portrait of the player's race, or
        // Human.
        spriteName = "textures/Portraits/" + race + "/Wizard";
        spriteNumber = 4098;
        spriteFlip = true;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 79;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 12;
    }
}

public class MysteraPuzzleBoss01 : EnemyBoss {
    public MysteraPuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Minotaur");
        spriteNumber = 8200;
        // First strike is the only effect here; MysteraPuzzleBoss02 adds a physical resistance
        // instance to it.
        Effects.AddEffect (typeof (FirstStrikeEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 17;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 20;
    }
}

public class MysteraPuzzleBoss02 : EnemyBoss {
    public MysteraPuzzleBoss02 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Minotaur");
        spriteNumber = 8200;
        Effects.AddEffect (typeof (FirstStrikeEffect));
        // The resistance is added after first strike and is the one change from
        // MysteraPuzzleBoss01 besides health of 21 instead of 17.
        Effects.AddEffectInstance (typeof (PhysicalResistEffect), new PhysicalResistEffect (Effects, 50, 100));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 21;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 20;
    }
}

public class MysteraPuzzleBoss03 : EnemyBoss {
    public MysteraPuzzleBoss03 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_MysteraPuzzle");
        speech = textManager.GetText ("EnemyBossSpeech_MysteraPuzzle");
        string race = "Human";
        if (GameManager.player != null) {
            if (GameManager.player.Race.PortraitName != "Monster") {
                race = GameManager.player.Race.PortraitName;
            }
        }
        spriteName = "textures/Portraits/" + race + "/Berserker";
        spriteNumber = 4100;
        spriteFlip = true;
        // Both lines add to the same effects collection, once through Effects and once through
        // effects.
        Effects.AddEffect (typeof (MagicRetaliationEffect));
        // Adds death protection, which combined with only 13 health makes this boss's effects, not
        // its health, its defence.
        effects.AddEffect (typeof (DeathProtectionEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 13;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 10;
    }
}

/// <summary>
/// Derives from EnemyBase rather than EnemyBoss, unlike every other class here, so boss-specific
/// base behaviour does not apply to it.
/// </summary>
public class MysteraPuzzleBoss03_2 : EnemyBase {
    public MysteraPuzzleBoss03_2 (int _level) : base (_level) {
        // No speech is set, so this enemy uses whatever the base leaves in speech.
        name = textManager.GetText ("EnemyBossName_MysteraPuzzle02");
        string race = "Human";
        if (GameManager.player != null) {
            if (GameManager.player.Race.PortraitName != "Monster") {
                race = GameManager.player.Race.PortraitName;
            }
        }
        spriteName = "textures/Portraits/" + race + "/Thief";
        spriteNumber = 4097;
        spriteFlip = true;
        Effects.AddEffect (typeof (FirstStrikeEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // A single point of health, so any hit that deals damage ends it; first strike gives it
        // the chance to act first.
        HealthMax = 1;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 10;
    }
}

public class PuzzleBoss01 : EnemyBoss {
    public PuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Goat");
        spriteNumber = 5120;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Scales then subtracts: a base of 10 gives (int)25.0 - 9 = 16, and a base of 12 gives 30
        // - 9 = 21.
        HealthMax = (int)(HealthMax * 2.5f) - 9;
        Health = HealthMax;
    }

    /// <summary>
    /// This override only calls the base, so damage stays as the base computes it.
    /// </summary>
    protected override void SetupDamage () {
        base.SetupDamage ();
    }
}

public class SokobanPuzzleBoss : EnemyBoss {
    public SokobanPuzzleBoss (int _level) : base (_level) {
        // Its name key uses the EnemyName_ prefix, unlike the EnemyBossName_ keys of the other
        // bosses.
        name = textManager.GetText ("EnemyName_PuzzleTroll");
        spriteNumber = 8194;
        // Cowardly is the only effect added; health and damage are both fixed very high below.
        Effects.AddEffect (typeof (CowardlyEffect));
    }


    protected override void SetupLife () {
        base.SetupLife ();

        // A fixed 999 health, independent of the level.
        HealthMax = 999;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // Replaces the base damage with 999 through the Damage property.
        Damage = 999;
    }
}

public class TaurogPuzzleBoss01 : EnemyBoss {
    public TaurogPuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Warlock");
        spriteNumber = 5124;
        // TaurogPuzzleBoss01 and 02 share sprite and effect and trade stats: 20 health with 3
        // damage, then 10 health with 20 damage.
        Effects.AddEffect (typeof (MagicDamageEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 20;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 3;
    }
}

public class TaurogPuzzleBoss02 : EnemyBoss {
    public TaurogPuzzleBoss02 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Warlock");
        spriteNumber = 5124;
        Effects.AddEffect (typeof (MagicDamageEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 10;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 20;
    }
}

public class TaurogPuzzleBoss03 : EnemyBoss {
    public TaurogPuzzleBoss03 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_TaurogPuzzle");
        speech = textManager.GetText ("EnemyBossSpeech_TaurogPuzzle");
        string race = "Human";
        if (GameManager.player != null) {
            if (GameManager.player.Race.PortraitName != "Monster") {
                race = GameManager.player.Race.PortraitName;
            }
        }
        // Resolves through the race fallback to the Bloodmage portrait.
        spriteName = "textures/Portraits/" + race + "/Bloodmage";
        spriteNumber = 4106;
        spriteFlip = true;
        // First strike together with 999 damage and only 10 health means this boss acts first with
        // a very large hit.
        Effects.AddEffect (typeof (FirstStrikeEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 10;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 999;
    }
}

public class TikkiPuzzleBoss01 : EnemyBoss {
    public TikkiPuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Goblin");
        // Reuses the goblin name and speech keys that JJPuzzleBoss01 also uses.
        speech = textManager.GetText ("EnemyBossSpeech_Goblin");
        spriteNumber = 5123;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 11;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 20;
    }
}

public class TikkiPuzzleBoss02 : EnemyBoss {
    public TikkiPuzzleBoss02 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_GoldMonk");
        speech = textManager.GetText ("EnemyBossSpeech_MeatMan");
        spriteNumber = 5122;
        // A hue shift is applied to this sprite; RevenantGorgonBoss is the only other boss here
        // that sets one.
        hueShift = 0.5f;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Health and damage are both fixed at 30 regardless of level.
        HealthMax = 30;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        damage = 30;
    }
}

public class TikkiPuzzleBoss03 : EnemyBoss {
    public TikkiPuzzleBoss03 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_TikkiPuzzle");
        speech = textManager.GetText ("EnemyBossSpeech_TikkiPuzzle");
        string race = "Human";
        if (GameManager.player != null) {
            if (GameManager.player.Race.PortraitName != "Monster") {
                race = GameManager.player.Race.PortraitName;
            }
        }
        // Resolves through the race fallback to the Priest portrait; no effects are added for this
        // boss.
        spriteName = "textures/Portraits/" + race + "/Priest";
        spriteNumber = 4099;
        spriteFlip = true;

    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 53;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // A fixed damage of 15, replacing the base value.
        damage = 15;
    }
}

public class TutorialPuzzleBoss01 : EnemyBoss {
    public TutorialPuzzleBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Goat");
        // Uses the same goat sprite number as PuzzleBoss01, the StartBoss classes and
        // ViciousGoatTowerBoss.
        spriteNumber = 5120;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Only health is fixed; damage is left to the base because the SetupDamage override below
        // adds nothing.
        HealthMax = 28;
        Health = HealthMax;
    }

    /// <summary>
    /// Calls only the base, so the damage follows whatever the base computes for the level.
    /// </summary>
    protected override void SetupDamage () {
        base.SetupDamage ();

    }
}

public class TutorialPuzzleBoss02 : EnemyBoss {
    public TutorialPuzzleBoss02 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Zombie");
        // Shares the sprite number used by NamtarBoss6 and WaterSpiritBoss.
        spriteNumber = 5121;
        Effects.AddEffect (typeof (UndeadEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 32;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // The tutorial bosses set Damage through the property with fixed values: 11, 12, 6 and 20
        // for bosses 02 to 05.
        Damage = 11;
    }
}

public class TutorialPuzzleBoss03 : EnemyBoss {
    public TutorialPuzzleBoss03 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Warlock");
        spriteNumber = 5124;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 20;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // A fixed 12, so this boss hits the same at any level.
        Damage = 12;
    }
}

public class TutorialPuzzleBoss04 : EnemyBoss {
    public TutorialPuzzleBoss04 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Goblin");
        spriteNumber = 5123;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 20;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // The lowest fixed damage among the tutorial bosses, paired with 20 health.
        Damage = 6;
    }
}
public class TutorialPuzzleBoss05 : EnemyBoss {
    public TutorialPuzzleBoss05 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_DragonSpawn");
        spriteNumber = 8197;
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = 16;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // Highest tutorial damage (20) against the lowest tutorial health (16).
        Damage = 20;
    }
}

public class RevenantGorgonBoss : EnemyBoss {
    public RevenantGorgonBoss (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_RevenantGorgon");
        speech = textManager.GetText ("EnemyBossSpeech_RevenantGorgon");
        spriteNumber = 5132;
        hueShift = 0.75f;
        // The drop item is created here and is unique to this boss in this file.
        dropItem = new GorgonHead ();
        Effects.AddEffect (typeof (MagicDamageEffect));
        // A death gaze strike instance is built with 0.5f; that value goes straight to the
        // effect's constructor.
        effects.AddEffectInstance (typeof (DeathGazeStrikeEffect), new DeathGazeStrikeEffect (effects, 0.5f));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Truncating scale by one and a half: a base of 21 becomes 31 (31.5 cut down).
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }
}

public class RockGardenBoss1 : EnemyBoss {
    public RockGardenBoss1 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_RockGolem1");
        speech = textManager.GetText ("EnemyBossSpeech_RockGolem1");
        spriteNumber = 8192;
        // Both RockGardenBoss1 and RockGardenBoss2 drop a new GolemHead.
        dropItem = new GolemHead ();
        // RockGardenBoss1 takes a physical resistance instance, while RockGardenBoss2 takes a
        // magic one with the same arguments and adds magic damage.
        Effects.AddEffectInstance (typeof (PhysicalResistEffect), new PhysicalResistEffect (Effects, 75, 100));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }
}

public class RockGardenBoss2 : EnemyBoss {
    public RockGardenBoss2 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_RockGolem2");
        speech = textManager.GetText ("EnemyBossSpeech_RockGolem2");
        spriteNumber = 8192;
        dropItem = new GolemHead ();
        Effects.AddEffect (typeof (MagicDamageEffect));
        Effects.AddEffectInstance (typeof (MagicResistEffect), new MagicResistEffect (Effects, 75, 100));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Neither RockGarden boss overrides SetupDamage, so only their health is scaled.
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }
}

public class TransmuterBoss1 : EnemyBoss {
    public TransmuterBoss1 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_TransmuterBoss1");
        speech = textManager.GetText ("EnemyBossSpeech_TransmuterBoss1");
        spriteNumber = 8192;
        // Only a magic resistance instance is added; the other Transmuter bosses add a physical
        // one as well or instead.
        Effects.AddEffectInstance (typeof (MagicResistEffect), new MagicResistEffect (Effects, 75, 100));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // A base of 40 becomes 60; with no SetupDamage override, the damage stays at the base
        // value.
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }
}

public class TransmuterBoss2 : EnemyBoss {
    public TransmuterBoss2 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_TransmuterBoss2");
        speech = textManager.GetText ("EnemyBossSpeech_TransmuterBoss2");
        spriteNumber = 8192;
        // Passes 50f as a float literal where most other bosses pass a whole number; both go to
        // the same constructor argument.
        Effects.AddEffectInstance (typeof (PhysicalResistEffect), new PhysicalResistEffect (Effects, 50f, 100));
        Effects.AddEffect (typeof (MagicDamageEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Scales health by a quarter: a base of 30 becomes 37 (37.5 cut down).
        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // Damage is read after base.SetupDamage has set it, then scaled: 7 becomes 10 (10.5 cut
        // down).
        Damage = (int)(Damage * 1.5f);
    }
}

public class TransmuterBoss3 : EnemyBoss {
    public TransmuterBoss3 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_TransmuterBoss3");
        speech = textManager.GetText ("EnemyBossSpeech_TransmuterBoss3");
        spriteNumber = 8192;
        // Two resistance instances with equal arguments make this boss resist both physical and
        // magic damage to the same degree.
        Effects.AddEffectInstance (typeof (PhysicalResistEffect), new PhysicalResistEffect (Effects, 30f, 100));
        Effects.AddEffectInstance (typeof (MagicResistEffect), new MagicResistEffect (Effects, 30f, 100));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // Doubling a whole number can't produce a fraction, so the cast loses nothing: 9 becomes
        // 18.
        Damage = (int)(Damage * 2f);
    }
}

public class ViciousAniArmourBoss : EnemyBoss {
    public ViciousAniArmourBoss (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_AnimatedArmour");
        speech = textManager.GetText ("EnemyBossSpeech_AnimatedArmour");
        spriteNumber = 8199;
        // AnimatedArmourHead is created fresh for each boss instance.
        dropItem = new AnimatedArmourHead ();
        Effects.AddEffect (typeof (MagicDamageEffect));
        // Makes fifty AddEffect calls for the same type, so whatever one AddEffect call does for
        // DeathProtectionEffect happens fifty times.
        for (int a = 0; a < 50; a++) {
            effects.AddEffect (typeof (DeathProtectionEffect));
        }
        // Corrosive is added after the death protection calls.
        Effects.AddEffect (typeof (CorrosiveEffect));
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // Cuts damage to seven tenths with truncation: 10 becomes 7, and 9 becomes 6 (6.3).
        Damage = (int)(Damage * 0.7f);
    }
}


public class ViciousGoatTowerBoss : EnemyBoss {
    public ViciousGoatTowerBoss (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_ViciousGoatTower");
        speech = textManager.GetText ("EnemyBossSpeech_ViciousGoatTower");
        spriteNumber = 5120;
        spriteFlip = true;
        dropItem = new SpoonItem ();
        // Both resistance instances get 50f and 100, so magic and physical damage are resisted
        // equally.
        Effects.AddEffectInstance (typeof (MagicResistEffect), new MagicResistEffect (Effects, 50f, 100));
        Effects.AddEffectInstance (typeof (PhysicalResistEffect), new PhysicalResistEffect (Effects, 50f, 100));
        // The berserker instance gets 0.5f, passed straight to its constructor.
        Effects.AddEffectInstance (typeof (BerserkerEffect), new BerserkerEffect (Effects, 0.5f));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // A fixed 5000 health, far above any other boss here, and with no SetupDamage override the
        // damage stays at the base value.
        HealthMax = 5000;
        Health = HealthMax;
    }
}

public class ViciousVampireBoss : EnemyBoss {
    public ViciousVampireBoss (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Vampire");
        speech = textManager.GetText ("EnemyBossSpeech_Vampire");
        spriteNumber = 5126;
        dropItem = new VampireHead ();
        Effects.AddEffect (typeof (UndeadEffect));
        // Unlike the GG puzzle vampires, which add LifeStealEffect by type, this boss builds it
        // with 0.3f.
        Effects.AddEffectInstance (typeof (LifeStealEffect), new LifeStealEffect (Effects, 0.3f));
        Effects.AddEffect (typeof (MagicDamageEffect));
        // Blink is added last; no other boss in this file uses it.
        Effects.AddEffect (typeof (BlinkEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Multiplies in place with no cast, since it is whole-number arithmetic: 12 becomes 60.
        HealthMax *= 5;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // Truncated: a base of 10 becomes 11 (11.5), and a base of 6 stays 6 (6.9).
        Damage = (int)(Damage * 1.15f);
    }
}

public class WaterSpiritBoss : EnemyBoss {
    public WaterSpiritBoss (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_WaterSpirit");
        speech = textManager.GetText ("EnemyBossSpeech_WaterSpirit");
        spriteNumber = 5121;
        // Drops a ZombieHead even though the name key refers to a water spirit.
        dropItem = new ZombieHead ();
        Effects.AddEffect (typeof (UndeadEffect));
        Effects.AddEffect (typeof (MagicDamageEffect));
        Effects.AddEffectInstance (typeof (MagicResistEffect), new MagicResistEffect (Effects, 25f, 100));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Multiplies by the double 2.5 instead of a float, then truncates: a base of 13 becomes 32
        // (32.5).
        HealthMax = (int)(HealthMax * 2.5);
        Health = HealthMax;
    }
}

public class StartBoss01 : EnemyBoss {
    public StartBoss01 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_StartBoss01");
        speech = textManager.GetText ("EnemyBossSpeech_StartBoss01");
        spriteNumber = 5120;
        // All three StartBoss classes share the goat sprite and drop a new GoatHead.
        dropItem = new GoatHead ();
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Triples the base maximum: 10 becomes 30.
        HealthMax = HealthMax * 3;
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // Lowers damage with truncation: 10 becomes 8, and 7 becomes 5 (5.6).
        Damage = (int)(Damage * 0.8f);
    }
}


public class StartBoss02 : EnemyBoss {
    public StartBoss02 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_StartBoss02");
        speech = textManager.GetText ("EnemyBossSpeech_StartBoss02");
        spriteNumber = 5120;
        dropItem = new GoatHead ();
        // This is the only boss passing 75 rather than 100 as the second resistance argument.
        Effects.AddEffectInstance (typeof (MagicResistEffect), new MagicResistEffect (Effects, 50f, 75));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Doubles the base maximum: 10 becomes 20.
        HealthMax = HealthMax * 2;
        Health = HealthMax;
    }

    /// <summary>
    /// Only calls the base, so damage stays as the base computes it.
    /// </summary>
    protected override void SetupDamage () {
        base.SetupDamage ();
    }
}

public class StartBoss03 : EnemyBoss {
    public StartBoss03 (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_StartBoss03");
        speech = textManager.GetText ("EnemyBossSpeech_StartBoss03");
        spriteNumber = 5120;
        dropItem = new GoatHead ();
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Truncating scale: a base of 11 becomes 16 (16.5 cut down).
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }

    protected override void SetupDamage () {
        base.SetupDamage ();

        // Triples damage; the input is already a whole number, so the cast loses nothing: 5
        // becomes 15.
        Damage = (int)(Damage * 3f);
    }
}

public class VampireBoss : EnemyBoss {
    public VampireBoss (int _level) : base (_level) {
        name = textManager.GetText ("EnemyBossName_Vampire");
        speech = textManager.GetText ("EnemyBossSpeech_Vampire");
        spriteNumber = 5126;
        dropItem = new VampireHead ();
        Effects.AddEffect (typeof (UndeadEffect));
        // Same life steal instance as ViciousVampireBoss, but paired with magic retaliation
        // instead of magic damage and blink.
        Effects.AddEffectInstance (typeof (LifeStealEffect), new LifeStealEffect (Effects, 0.3f));
        Effects.AddEffect (typeof (MagicRetaliationEffect));
    }

    protected override void SetupLife () {
        base.SetupLife ();

        // Uses the double 2.5 like WaterSpiritBoss: a base of 20 becomes 50, a base of 13 becomes
        // 32.
        HealthMax = (int)(HealthMax * 2.5);
        Health = HealthMax;
    }
}
