/*
 * Directions a speech bubble can align: up, down, left, right, or none.
 */
using UnityEngine;

public enum SpeechBubbleAlign { up, down, left, right , none}
