// Stand-in for Unity's UI (namespaces UnityEngine.UI and UnityEngine.Events): texts, images and buttons
// keep what they are told, so that the host can show them; a button's click is its listeners' call.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) => listeners.Add(call);

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
				call();
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
		public Font font;
	}

	public class Image : Graphic
	{
		public Sprite sprite, overrideSprite;
		public float fillAmount = 1f;
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent : Events.UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
		public Image image => GetComponent<Image>();
	}
}
