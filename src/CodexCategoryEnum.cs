/*
 * Categories of codex entries, with contents first as value zero.
 */
using UnityEngine;

public enum CodexCategoryEnum{contents, glyphs, bosses, classes, gods, races, effects_player, effects_enemy, lore, items}
