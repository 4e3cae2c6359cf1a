// Stand-in for Unity's event system (namespace UnityEngine.EventSystems). There is no mouse; the host
// says which fingers press on a button, and no other pointer is over the UI.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current = new EventSystem();
		public readonly HashSet<int> fingersOnUI = new HashSet<int>();
		public bool IsPointerOverGameObject() => IsPointerOverGameObject(-1);
		public bool IsPointerOverGameObject(int pointerId) => fingersOnUI.Contains(pointerId);
	}
}
