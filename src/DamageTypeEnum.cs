/*
 * Two damage kinds numbered 1 and 2; a default zero matches neither.
 */
using UnityEngine;

public enum DamageTypeEnum{Physical = 1, Magical = 2}
