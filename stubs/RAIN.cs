// Stands in for the RAIN AI library: RAIN.Core.AIRig, RAIN.Core.AI and RAIN.Memory.RAINMemory.
// The behaviour trees are assets: the stand-in-only AIRig.Hook (set by the host) runs each frame in
// their place while the rig is enabled, its object active and AI.IsActive.
using System;
using System.Collections.Generic;
using RAIN.Memory;
using UnityEngine;

namespace RAIN.Memory
{
	public class RAINMemory
	{
		internal Dictionary<string, object> items = new Dictionary<string, object>();
		public T GetItem<T>(string aItemName) { object v; return items.TryGetValue(aItemName, out v) && v is T ? (T)v : default(T); }
		public void SetItem<T>(string aItemName, T aValue) { items[aItemName] = aValue; }
		public void SetItem(string aItemName, object aValue) { items[aItemName] = aValue; }
	}
}

namespace RAIN.Core
{
	public class AI
	{
		internal object rig; // the rig that made it (see AIRig.AI)
		public bool IsActive { get; set; } = true;
		public RAINMemory WorkingMemory { get; } = new RAINMemory();
	}

	public class AIRig : MonoBehaviour, IFrameHook
	{
		AI ai;
		public Action<AIRig> Hook;

		// Made per rig on first use: a clone (whose fields are copied) gets its own AI with a copy of
		// the template's memory instead of sharing it.
		public AI AI
		{
			get
			{
				if (ai == null || ai.rig != (object)this)
				{
					AI made = new AI { rig = this };
					if (ai != null) { made.IsActive = ai.IsActive; foreach (var kv in ai.WorkingMemory.items) made.WorkingMemory.items[kv.Key] = kv.Value; }
					ai = made;
				}
				return ai;
			}
		}

		public void AfterLateUpdate()
		{
			if (Hook != null && enabled && gameObject.activeInHierarchy && AI.IsActive) Hook(this);
		}
	}
}
