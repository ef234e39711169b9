/*
 * States of the halfling quest: started, or ended happily or sadly.
 */
using UnityEngine;

public enum HalflingQuestState{start, endhappy, endsad}
