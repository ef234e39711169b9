/*
 * Value pair of a codex entry's name and its float height.
 */
using UnityEngine;

public struct CodexEntryStruct{
	public float height;
	public string name;
}
