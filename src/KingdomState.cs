/*
 * Kingdom states, numbered from Building as zero through to Spire.
 */
using UnityEngine;

public enum KingdomState{Building, RaceClassChoice, Preparation, Selling, Map, Spire}
