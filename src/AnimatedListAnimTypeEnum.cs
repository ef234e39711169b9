/*
 * Three animation kinds an animated list can take, one being none.
 */
using UnityEngine;

public enum AnimatedListAnimTypeEnum{ none, enemy, gold }
