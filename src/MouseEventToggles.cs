/*
 * Two toggle states for mouse events, switched on or off.
 */
using UnityEngine;

public enum MouseEventToggles{ toggledOn, toggledOff}
