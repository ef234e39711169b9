/*
 * Commands for playing, pausing, stopping or killing all sounds, or none.
 */
using UnityEngine;

public enum SoundControl{ playAll, pauseAll, stopAll, killAll, none }
