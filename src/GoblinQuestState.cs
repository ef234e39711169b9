/*
 * States of the goblin quest: started, or ended happily or sadly.
 */
using UnityEngine;

public enum GoblinQuestState{start, endhappy, endsad}
