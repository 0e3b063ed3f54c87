// Helpers the host's scene and prefab builders share: they make the objects a scene file would hold.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

static class Build
{
	public static GameObject Obj(string name, Transform parent = null, Vector3? position = null, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent;
		if (position.HasValue)
			go.transform.position = position.Value;
		if (tag != null)
			go.tag = tag;
		return go;
	}

	public static T Add<T>(string name, Transform parent = null, Vector3? position = null, string tag = null) where T : Component
	{
		return Obj(name, parent, position, tag).AddComponent<T>();
	}

	public static Button Button(string name, Transform parent, UnityAction onClick = null)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<RectTransform>();
		go.AddComponent<Image>();
		Button button = go.AddComponent<Button>();
		if (onClick != null)
			button.onClick.AddListener(onClick);
		return button;
	}

	public static Text Text(string name, Transform parent, string text = "")
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<RectTransform>();
		Text label = go.AddComponent<Text>();
		label.text = text;
		return label;
	}

	public static Image Image(string name, Transform parent)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<RectTransform>();
		return go.AddComponent<Image>();
	}

	public static CanvasGroup Panel(string name, Transform parent)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<RectTransform>();
		return go.AddComponent<CanvasGroup>();
	}

	public static BoxCollider Box(GameObject go, Vector3 size, bool trigger = false)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	// A persistent onClick call as a prefab file stores it (target, method name, optional argument: a
	// string, or an object of the hierarchy): unlike a listener added to a template, it calls the copy's
	// own target (and object argument) in each Instantiate'd copy.
	public static Button Wire(Button button, Component target, string method, object arg = null)
	{
		PersistentCall call = button.gameObject.AddComponent<PersistentCall>();
		call.target = target;
		call.method = method;
		call.arg = arg;
		return button;
	}
}

// Build.Wire's call: joins the button's onClick when the button wakes; a method the target lacks is
// looked up on its GameObject (e.g. SetActive with "false").
public class PersistentCall : MonoBehaviour
{
	public Component target;
	public string method;
	public object arg;

	void Awake()
	{
		GetComponent<Button>().onClick.AddListener(Call);
	}

	void Call()
	{
		object on = target;
		System.Reflection.MethodInfo m = Find(on.GetType());
		if (m == null)
			m = Find((on = target.gameObject).GetType());
		object[] args = arg == null ? null : new object[] { arg is string ? System.Convert.ChangeType(arg, m.GetParameters()[0].ParameterType) : arg };
		try { m.Invoke(on, args); }
		catch (System.Reflection.TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
	}

	System.Reflection.MethodInfo Find(System.Type type)
	{
		foreach (System.Reflection.MethodInfo m in type.GetMethods())
			if (m.Name == method && m.GetParameters().Length == (arg == null ? 0 : 1))
				return m;
		return null;
	}
}
