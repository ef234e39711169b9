/*
 * Derives from QuestBase and only presets name and description, which all three FindTransmuterBoss
 * quests overwrite.
 */
using UnityEngine;

public class ItemQuestBase : QuestBase
{
    public ItemQuestBase() : base()
    {
        name = "TEST QUEST";
        description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }
}
