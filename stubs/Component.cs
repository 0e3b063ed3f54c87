// Stands in for UnityEngine.Component, Behaviour (enabled, with OnEnable/OnDisable) and MonoBehaviour
// (Invoke/InvokeRepeating/CancelInvoke by method name on scaled time, coroutines).
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get { return go.tag; } set { go.tag = value; } }
		/// <summary>
		/// An undefined tag simply compares false in this stub, whereas Unity reports an error for
		/// a tag missing from the tag manager.
		/// </summary>
		public bool CompareTag(string t) => go.tag == t;
		public T GetComponent<T>() => go.GetComponent<T>();
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
		public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
	}

	public class Behaviour : Component
	{
		internal bool en = true, awoken, onEnabled, started;
		public bool enabled
		{
			get { return en; }
			set { if (en != value) { en = value; Engine.EnabledChanged(this); } }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Invocation { b = this, name = methodName, due = Time.now + time, rate = -1f }); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.invokes.Add(new Engine.Invocation { b = this, name = methodName, due = Time.now + time, rate = repeatRate }); }
		public void CancelInvoke() => Engine.invokes.RemoveAll(i => ReferenceEquals(i.b, this));
		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => ReferenceEquals(i.b, this) && i.name == methodName);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) return null;
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = this };
			co.stack.Push(routine);
			Coroutine.all.Add(co);
			co.Step();
			return co;
		}
		public void StopAllCoroutines() { foreach (Coroutine c in Coroutine.all.ToArray()) if (ReferenceEquals(c.owner, this)) c.Stop(); }
	}
}
