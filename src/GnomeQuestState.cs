/*
 * States of the gnome quest: started, or ended happily or sadly.
 */
using UnityEngine;

public enum GnomeQuestState{ start, endhappy, endsad }
