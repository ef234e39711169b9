/*
 * Base class for bosses. It marks the enemy as a boss, starts with hasSpoken false and both
 * specialist flags true, and holds speech, description and location text that subclasses fill in.
 */
using UnityEngine;

public class EnemyBoss : EnemyBase
{
	protected string speech;
	protected string description;
	protected string location;
	public bool hasSpoken;
    public bool specialistMagical;
    public bool specialistPhysical;
	public EnemyBoss(int _level) : base(_level)
	{
		// A placeholder; subclass constructors run after this one and overwrite it.
		name = "BOSS";
		isBoss = true;
		hasSpoken = false;
        specialistMagical = true;
        specialistPhysical = true;
		description = "This is an automatically created description, if you are seeing this, then ROBIN hasn't filled in the text yet";
		location = "This is an automatically created location, if you are seeing this, then ROBIN hasn't filled in the text yet";
	}
	
	/// <summary>
	/// Callers use this to record that the speech was shown. The public field can also be set
	/// directly.
	/// </summary>
	public bool HasSpoken{
		get{
			return hasSpoken;	
		}
		set{
			hasSpoken = value;	
		}
	}
	public string Speech{
		get{
			return speech;	
		}
	}
	public string Description{
		get{
			return description;
		}
	}
	public string Location{
		get{
			return location;	
		}
	}
}
