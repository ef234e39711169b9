/// <summary>
/// Speech bubble kinds: speech, game event, or none.
/// </summary>
public enum SpeechBubbleType{speech, game_event, none}
