/*
 * Declares event classes for login, saved credentials, scene switching, restarts, quitting,
 * fullscreen and volume. Each constructor only copies its arguments into public fields and sets
 * the inherited storeEvent flag to false.
 */
using UnityEngine;

public class CheckSavedLoginEvent : GameEvent
{
    public CheckSavedLoginEvent()
    {
        storeEvent = false;
    }
}

public class FullscreenToggleEvent : GameEvent
{
    public FullscreenToggleEvent()
    {
        storeEvent = false;
    }
}

/// <summary>
/// Carries a username, a hash in the field named passworHash, and a newGame flag, all copied as
/// given.
/// </summary>
public class LoginAttemptEvent : GameEvent
{
    public string username;
    public string passworHash;
    public bool newGame;

    public LoginAttemptEvent(string _username, string _passwordHash, bool _newGame)
    {
        username = _username;
        passworHash = _passwordHash;
        newGame = _newGame;
        storeEvent = false;
    }
}

public class LogoutGameEvent : GameEvent
{
    public LogoutGameEvent()
    {
        storeEvent = false;
    }
}

public class QuitGameEvent : GameEvent
{
    public QuitGameEvent()
    {
        storeEvent = false;
    }
}

/// <summary>
/// checkMoney and wipePreps are independent flags, so all four combinations can be sent.
/// </summary>
public class RestartRunEvent : GameEvent
{
    public bool checkMoney;
    public bool wipePreps;

    public RestartRunEvent(bool _checkMoney, bool _wipePreps)
    {
        checkMoney = _checkMoney;
        wipePreps = _wipePreps;
        storeEvent = false;
    }
}

/// <summary>
/// Adds a verificationHash next to the username and password hash; none of the three is checked
/// here.
/// </summary>
public class SetSavedLoginEvent : GameEvent
{
    public string username;
    public string passworHash;
    public string verificationHash;

    public SetSavedLoginEvent(string _username, string _passwordHash, string _verificationHash)
    {
        username = _username;
        passworHash = _passwordHash;
        verificationHash = _verificationHash;
        storeEvent = false;
    }
}

public class SwitchSceneEvent : GameEvent
{
    public string sceneName;

    public SwitchSceneEvent(string _sceneName)
    {
        sceneName = _sceneName;
        storeEvent = false;
    }
}

public class VolumeCycleEvent : GameEvent
{
    /// <summary>
    /// Holds a reference to the originating TextButton rather than a volume value.
    /// </summary>
    public TextButton button;

    public VolumeCycleEvent(TextButton _button)
    {
        button = _button;
        storeEvent = false;
    }
}

public class VolumeSetEvent : GameEvent
{
    /// <summary>
    /// The volume is stored without clamping or range checks.
    /// </summary>
    public float volume;

    public VolumeSetEvent(float _volume)
    {
        volume = _volume;
        storeEvent = false;
    }
}
