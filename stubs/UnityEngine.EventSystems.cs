// Stand-in for Unity's event system (namespace UnityEngine.EventSystems). The host's touches land on the
// game, never on the UI: its buttons are pressed by their own commands.
namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current = new EventSystem();
		public bool IsPointerOverGameObject() => false;
	}
}
