// Stands in for the iTween library: MoveTo, MoveFrom, RotateTo and Hash. A tween is an iTween
// component on the target that moves it over "time" seconds of scaled time (every ease is linear here),
// then sends "oncomplete" by name to "oncompletetarget" (default: the target) and removes itself.
// Keys read: x, y, z, position (Vector3 or Transform), rotation (Vector3 euler or Transform), time,
// islocal, oncomplete, oncompletetarget; easetype is accepted and ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	bool rotate, local, done, hasTarget;
	Vector3 from, to;
	float duration = 1f, elapsed;
	string oncomplete;
	GameObject target;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, false, true); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, true, false); }

	static void Launch(GameObject go, Hashtable args, bool rotate, bool moveFrom)
	{
		// A new tween of the same kind replaces a running one, as in iTween.
		foreach (iTween old in go.GetComponents<iTween>())
			if (old.rotate == rotate && !old.done) { old.done = true; Destroy(old); }
		bool local = args.ContainsKey("islocal") && (bool)args["islocal"];
		Transform t = go.transform;
		Vector3 now = rotate ? (local ? t.localEulerAngles : t.eulerAngles) : (local ? t.localPosition : t.position);
		Vector3 goal = now;
		object v = args[rotate ? "rotation" : "position"];
		if (v is Vector3) goal = (Vector3)v;
		else if (v is Transform) goal = rotate ? ((Transform)v).eulerAngles : ((Transform)v).position;
		if (args.ContainsKey("x")) goal.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) goal.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) goal.z = Convert.ToSingle(args["z"]);
		iTween tw = go.AddComponent<iTween>();
		tw.rotate = rotate;
		tw.local = local;
		tw.from = moveFrom ? goal : now;
		tw.to = moveFrom ? now : goal;
		if (args.ContainsKey("time")) tw.duration = Convert.ToSingle(args["time"]);
		tw.oncomplete = args["oncomplete"] as string;
		tw.hasTarget = args.ContainsKey("oncompletetarget");
		tw.target = args["oncompletetarget"] as GameObject;
		if (moveFrom) tw.Apply(0f);
	}

	void Apply(float p)
	{
		Transform t = transform;
		if (rotate)
		{
			Quaternion q = Quaternion.Euler(Mathf.LerpAngle(from.x, to.x, p), Mathf.LerpAngle(from.y, to.y, p), Mathf.LerpAngle(from.z, to.z, p));
			if (local) t.localRotation = q; else t.rotation = q;
		}
		else
		{
			Vector3 pos = from + (to - from) * p;
			if (local) t.localPosition = pos; else t.position = pos;
		}
	}

	void Update()
	{
		if (done) return;
		elapsed += Time.deltaTime;
		float p = duration <= 0f ? 1f : Math.Min(1f, elapsed / duration);
		Apply(p);
		if (p < 1f) return;
		done = true;
		Destroy(this);
		GameObject receiver = hasTarget ? target : gameObject;
		if (oncomplete != null && receiver != null) receiver.SendMessage(oncomplete, null, SendMessageOptions.DontRequireReceiver);
	}
}
