// Stand-in for the Unity engine's Event (the engine is not here): the GUI event being handled, which is always a repaint.
namespace UnityEngine
{
	public class Event
	{
		public static Event current = new Event();

		public EventType type = EventType.repaint;
	}
}
