/*
 * Commands for playing, pausing, stopping or killing all animations, or none.
 */
using UnityEngine;

public enum AnimControl{playAll, pauseAll, stopAll, killAll, none }
