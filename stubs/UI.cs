// Stands in for Unity's uGUI: UnityEngine.Canvas, RenderMode, CanvasGroup; UnityEngine.UI's Image,
// Text, Selectable, SpriteState, Button, Toggle; UnityEngine.Events' UnityAction and UnityEvent.
// Nothing is drawn; Button.Click() (stand-in only) is how the host presses a button.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceCamera = 1 }

	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
		public Camera worldCamera;
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
		public bool interactable = true, blocksRaycasts = true;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		internal object owner; // the button that holds it (see Button.onClick)
		List<UnityAction> calls = new List<UnityAction>();
		internal UnityEvent(UnityEvent source, object owner) { if (source != null) calls.AddRange(source.calls); this.owner = owner; }
		public void AddListener(UnityAction call) { calls.Add(call); }
		public void Invoke() { foreach (UnityAction call in calls.ToArray()) call(); }
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
		float fill = 1f;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}

	public class Text : MonoBehaviour
	{
		public virtual string text { get; set; } = "";
	}

	public struct SpriteState
	{
		public Sprite pressedSprite { get; set; }
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
		public SpriteState spriteState;
	}

	public class Button : Selectable
	{
		UnityEvent click;
		// The event knows its button, so a clone (whose fields are copied) gets its own copy of the
		// template's listeners on first use instead of sharing one list.
		public UnityEvent onClick
		{
			get { if (click == null || click.owner != (object)this) click = new UnityEvent(click, this); return click; }
		}

		// Stand-in only: a press reaches the button when it is active in the hierarchy, enabled and
		// interactable, no enabled CanvasGroup on it or above it is non-interactable, and no full-screen
		// overlay is above it: a root Canvas made later than the button's root, with an Image of its own.
		public bool Reachable()
		{
			if (!gameObject.activeInHierarchy || !enabled || !interactable) return false;
			for (Transform t = transform; t != null; t = t.parent)
			{
				CanvasGroup g = t.GetComponent<CanvasGroup>();
				if (g != null && g.enabled && !g.interactable) return false;
			}
			foreach (GameObject go in Engine.objects)
				if (go.id > transform.root.go.id && go.transform.parent == null && go.activeInHierarchy && !go.destroyed
					&& go.GetComponent<Canvas>() != null && go.GetComponent<Image>() != null)
					return false;
			return true;
		}

		public bool Click()
		{
			if (!Reachable()) return false;
			onClick.Invoke();
			return true;
		}
	}

	public class Toggle : Selectable
	{
		public bool isOn;
	}
}
