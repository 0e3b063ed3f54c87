// Stands in for UnityEngine's Animator, AnimatorStateInfo and StateMachineBehaviour.
// The controller asset is missing: the stand-in-only Animator.StateHook (set by the host) names the
// state each frame; on a change the old state's behaviours get OnStateExit, the new one's OnStateEnter.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public abstract class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public struct AnimatorStateInfo
	{
		readonly string state;
		public AnimatorStateInfo(string state) { this.state = state; }
		public bool IsName(string name) { return state != null && state == name; }
	}

	public class Animator : Behaviour, IFrameHook
	{
		// Parameters and state behaviours live in one holder that knows its animator, so a clone
		// (whose fields are copied) makes its own copy on first use instead of sharing the template's.
		class Store
		{
			public object owner;
			public Dictionary<string, bool> bools = new Dictionary<string, bool>();
			public Dictionary<string, float> numbers = new Dictionary<string, float>();
			public Dictionary<string, List<StateMachineBehaviour>> states = new Dictionary<string, List<StateMachineBehaviour>>();
		}

		public static Func<Animator, string> StateHook;
		Store store;
		public float speed = 1f;
		public string CurrentState { get; private set; }

		Store OwnStore
		{
			get
			{
				if (store == null || store.owner != (object)this)
				{
					Store s = new Store { owner = this };
					if (store != null)
					{
						s.bools = new Dictionary<string, bool>(store.bools);
						s.numbers = new Dictionary<string, float>(store.numbers);
						foreach (var kv in store.states) s.states[kv.Key] = new List<StateMachineBehaviour>(kv.Value);
					}
					store = s;
				}
				return store;
			}
		}

		public bool GetBool(string name) { bool v; return OwnStore.bools.TryGetValue(name, out v) && v; }
		public void SetBool(string name, bool value) { OwnStore.bools[name] = value; }
		public float GetFloat(string name) { float v; return OwnStore.numbers.TryGetValue(name, out v) ? v : 0f; }
		public void SetFloat(string name, float value) { OwnStore.numbers[name] = value; }
		public void SetInteger(string name, int value) { OwnStore.numbers[name] = value; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(CurrentState); }

		public void AddStateBehaviour(string state, StateMachineBehaviour behaviour)
		{
			List<StateMachineBehaviour> list;
			if (!OwnStore.states.TryGetValue(state, out list)) OwnStore.states[state] = list = new List<StateMachineBehaviour>();
			list.Add(behaviour);
		}

		public void AfterLateUpdate()
		{
			string next = StateHook == null ? null : StateHook(this);
			if (next == null || next == CurrentState) return;
			string old = CurrentState;
			CurrentState = next;
			List<StateMachineBehaviour> list;
			if (old != null && OwnStore.states.TryGetValue(old, out list))
				foreach (StateMachineBehaviour b in list.ToArray()) b.OnStateExit(this, new AnimatorStateInfo(old), 0);
			if (OwnStore.states.TryGetValue(next, out list))
				foreach (StateMachineBehaviour b in list.ToArray()) b.OnStateEnter(this, new AnimatorStateInfo(next), 0);
		}
	}
}
