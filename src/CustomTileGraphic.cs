/*
 * Special tile graphics: stairs up, stairs down, sign post and altar plinth.
 */
using UnityEngine;

public enum CustomTileGraphic{StairsUp, StairsDown, SignPost, AltarPlinth }
