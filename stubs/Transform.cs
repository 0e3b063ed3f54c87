// Stands in for UnityEngine.Transform and RectTransform: local and world pose (scale is held but not
// applied to the maths), parent (setting it keeps the world pose), ordered children, path lookup, and the
// movement helpers in self space. RectTransform.anchoredPosition is the local x and y.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Vector3 lp;
		internal Quaternion lr = Quaternion.identity;
		internal Transform p;
		internal List<Transform> kids = new List<Transform>();
		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = value; } }
		/// <summary>
		/// Read-only here, while Unity's localEulerAngles can also be set.
		/// </summary>
		public Vector3 localEulerAngles => lr.eulerAngles;
		public Vector3 position { get { return p == null ? lp : p.TransformPoint(lp); } set { lp = p == null ? value : p.InverseTransformPoint(value); } }
		public Quaternion rotation { get { return p == null ? lr : p.rotation * lr; } set { lr = p == null ? value : Quaternion.Inverse(p.rotation) * value; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward => rotation * Vector3.forward;

		public Transform parent { get { return p; } set { SetParent(value, true); } }
		public Transform root => p == null ? this : p.root;
		public int childCount => kids.Count;
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == p) return;
			Vector3 wp = position;
			Quaternion wr = rotation;
			bool was = go.activeInHierarchy;
			if (p != null) p.kids.Remove(this);
			p = parent;
			if (p != null) p.kids.Add(this);
			if (worldPositionStays) { position = wp; rotation = wr; }
			Engine.ActiveChanged(go, was);
		}
		public Transform GetChild(int index)
		{
			if (index < 0 || index >= kids.Count) throw new UnityException("Transform child out of bounds");
			return kids[index];
		}
		// "a/b/c": a child named a, its child b, and so on; inactive children count.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform k in t.kids) if (k.name == part) { next = k; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string name) => Find(name);
		public IEnumerator GetEnumerator() => kids.ToArray().GetEnumerator();

		public void Translate(Vector3 translation) => position += rotation * translation;
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
		public void Rotate(Vector3 eulers) => lr = lr * Quaternion.Euler(eulers);
		public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Transform target) => LookAt(target.position, Vector3.up);
		public void LookAt(Transform target, Vector3 worldUp) => LookAt(target.position, worldUp);
		public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, worldUp);
		}
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public Vector3 TransformPoint(Vector3 point) => position + rotation * point;
		public Vector3 InverseTransformPoint(Vector3 point) => Quaternion.Inverse(rotation) * (point - position);
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get { return new Vector2(lp.x, lp.y); } set { lp = new Vector3(value.x, value.y, lp.z); } }
	}
}
