// Stand-in for UnityEngine.Event and EventType: with no input device no key or mouse event ever comes, so the
// current GUI event is always a repaint.
namespace UnityEngine
{
	public sealed class Event
	{
		private static Event currentEvent = new Event();

		public EventType type = EventType.Repaint;
		public KeyCode keyCode;

		public static Event current
		{
			get { return currentEvent; }
		}
	}

	public enum EventType
	{
		KeyUp = 5,
		Repaint = 7
	}
}
