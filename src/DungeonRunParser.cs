/*
 * Parses save text made of newline-separated "KEY:value" lines into a DungeonRunSaveData record.
 * Each trimmed line is checked against every known key prefix, and the text after the first colon
 * becomes that field's value. Unknown lines are ignored, and a key that appears twice keeps its
 * last value. Fields with no matching line keep their defaults: zero, false, null wrappers and an
 * empty run id.
 */
using System;
using UnityEngine;

static class DungeonRunParser
{
    public static DungeonRunSaveData ParseDungeonRunString( string _dataString )
    {
        // The empty id is the RunGuid result when the text has no RUNGUID line.
        DungeonRunSaveData rData = new DungeonRunSaveData( string.Empty );
        rData.Uploaded = false;

        // RemoveEmptyEntries drops blank lines. A "\r" left by CRLF text is removed by the Trim
        // below, so both line endings parse alike.
        string[] lines = _dataString.Split( new string[]{ "\n" }, System.StringSplitOptions.RemoveEmptyEntries );
        string currentLine = string.Empty;

        for( int i = 0; i < lines.Length; ++i )
        {
            currentLine = lines[i].Trim();
            // The value is everything after the first colon. For "TIME:125", IndexOf gives 4,
            // Substring(5) gives "125", and Time becomes 125. A non-numeric value makes int.Parse
            // throw, which aborts the whole parse.
            if( currentLine.StartsWith( "TIME:" ) )
            {
                rData.Time = int.Parse( currentLine.Substring( currentLine.IndexOf( ":" ) + 1 ) );
            }

            if( currentLine.StartsWith( "BADGES:" ) )
            {
                rData.Badges = int.Parse( currentLine.Substring( currentLine.IndexOf( ":" ) + 1 ) );
            }

            if( currentLine.StartsWith( "CLASS:" ) )
            {
                rData.Class = new TypeWrapper( currentLine.Substring( currentLine.IndexOf( ":" ) + 1 ) );
            }

            if( currentLine.StartsWith( "RACE:" ) )
            {
                rData.Race = new TypeWrapper( currentLine.Substring( currentLine.IndexOf( ":" ) + 1 ) );
            }

            if( currentLine.StartsWith( "DUNGEON:" ) )
            {
                rData.DungeonType = new TypeWrapper( currentLine.Substring( currentLine.IndexOf( ":" ) + 1 ) );
            }

            if( currentLine.StartsWith( "VICTORY:" ) )
            {
                // bool.Parse accepts "True" or "false" in any letter case. Any other text throws.
                rData.Victory = bool.Parse( currentLine.Substring( currentLine.IndexOf( ":" ) + 1 ) );
            }

            if( currentLine.StartsWith( "ESCAPE:" ) )
            {
                rData.Escape = bool.Parse( currentLine.Substring( currentLine.IndexOf( ":" ) + 1 ) );
            }

            if( currentLine.StartsWith( "UPLOADED:" ) )
            {
                rData.Uploaded = bool.Parse( currentLine.Substring( currentLine.IndexOf( ":" ) + 1 ) );
            }

            if ( currentLine.StartsWith( "RUNGUID:" ) ) 
            {
                // Kept as raw text, so a value with further colons, such as "a:b", stays whole.
                rData.RunGuid = currentLine.Substring( currentLine.IndexOf( ":" ) + 1 );
            }
        }

        return rData;
    }
}

/// <summary>
/// Plain mutable record of one run's outcome. Every field is exposed through a get/set property
/// with no validation.
/// </summary>
public class DungeonRunSaveData
{
    private int time;
    private int badges;
    private TypeWrapper myClass;
    private TypeWrapper myRace;
    private TypeWrapper dungeon;
    private bool victory;
    private bool escape;
    private bool uploaded;
    private string runGuid;

    /// <summary>
    /// Uploaded starts false, so a new record counts as not yet uploaded.
    /// </summary>
    public DungeonRunSaveData( string _guid )
    {
        runGuid = _guid;
        uploaded = false;
    }

    #region Accessors

    public int Time
    {
        get
        {
            return time;
        }
        set
        {
            time = value;
        }
    }

    public int Badges
    {
        get
        {
            return badges;
        }
        set
        {
            badges = value;
        }
    }

    public TypeWrapper Class
    {
        get
        {
            return myClass;
        }
        set
        {
            myClass = value;
        }
    }

    public TypeWrapper Race
    {
        get
        {
            return myRace;
        }
        set
        {
            myRace = value;
        }
    }

    public TypeWrapper DungeonType
    {
        get
        {
            return dungeon;
        }
        set
        {
            dungeon = value;
        }
    }

    public bool Victory
    {
        get
        {
            return victory;
        }
        set
        {
            victory = value;
        }
    }

    public bool Escape
    {
        get
        {
            return escape;
        }
        set
        {
            escape = value;
        }
    }

    public bool Uploaded
    {
        get
        {
            return uploaded;
        }
        set
        {
            uploaded = value;
        }
    }

    public string RunGuid
    {
        get
        {
            return runGuid;
        }
        set
        {
            runGuid = value;
        }
    }
    #endregion Accessors
}
