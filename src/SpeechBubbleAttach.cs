/*
 * Holds a back-reference from a speech bubble's background object to its SpeechBubblePanel; its
 * message handlers are empty.
 */
using UnityEngine;

public class SpeechBubbleAttach : MonoBehaviour {

	private SpeechBubblePanel bubble;

	public SpeechBubblePanel Bubble {
		get { return bubble; }
		set { bubble = value; }
	}

	void Awake() {

	}

	void Update () {
	
	}

	void OnMouseDown() {
	}

	void OnMouseOver() {
	}

	void OnMouseExit () {
	}

	void OnMouseUp () {
	}
}
