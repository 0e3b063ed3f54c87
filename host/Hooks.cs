// Stands in for missing assets: the Animator controllers (the player's, and the creatures'), which pick
// a state from the parameters the scripts set, with src's StateMachineBehaviours on their states; the
// RAIN behaviour trees of the AI rigs (attackers and partners).
using System.Runtime.CompilerServices;
using RAIN.Core;
using RAIN.Memory;
using UnityEngine;

public static class Hooks
{
	// When each animator entered its state: attacks, eating and death play their clip before leaving.
	static readonly ConditionalWeakTable<Animator, StrongBox<float>> entered = new ConditionalWeakTable<Animator, StrongBox<float>>();

	// Animator.StateHook. The player's controller: Death (IsDeath, or the Death trigger for 1 s),
	// JumpAttack and NormalAttack (0.5 s clips, then left by exit time even while the flag is set),
	// Eat (1.5 s), else MovementBlendTree while
	// MovementFactor is not 0, else Idle. Other animators go to CreatureState.
	public static string PlayerState(Animator a)
	{
		if (!a.CompareTag("Player"))
			return CreatureState(a);
		string now = a.CurrentState, next;
		float played = Time.time - entered.GetValue(a, k => new StrongBox<float>(Time.time)).Value;
		if (a.GetBool("IsDeath") || a.GetBool("Death") || now == "Death" && played < 1f)
			next = "Death";
		else if ((now == "NormalAttack" || now == "JumpAttack") && played < 0.5f || now == "Eat" && played < 1.5f)
			next = now;
		else if (a.GetBool("JumpAttack") && now != "JumpAttack")
			next = "JumpAttack";
		else if (a.GetBool("NormalAttack") && now != "NormalAttack")
			next = "NormalAttack";
		else if (a.GetBool("Eat"))
			next = "Eat";
		else
			next = Mathf.Abs(a.GetFloat("MovementFactor")) > 0.01f ? "MovementBlendTree" : "Idle";
		if (next != now)
			entered.AddOrUpdate(a, new StrongBox<float>(Time.time));
		return next;
	}

	// The creatures' controllers (prey, partners, kids): the first of Death, Bite, Run, Walk that is set, else Idle.
	static string CreatureState(Animator a)
	{
		foreach (string s in new[] { "Death", "Bite", "Run", "Walk" })
			if (a.GetBool(s))
				return s;
		return "Idle";
	}

	public static void PlayerStates(Animator a)
	{
		a.AddStateBehaviour("Idle", new Idle());
		a.AddStateBehaviour("NormalAttack", new NormalAttack());
		a.AddStateBehaviour("JumpAttack", new JumpAttack());
		a.AddStateBehaviour("Eat", new PlayerEat());
		a.AddStateBehaviour("Eat", new RandomGrab());
		a.AddStateBehaviour("Death", new Death());
	}

	public static void CreatureStates(Animator a)
	{
		a.AddStateBehaviour("Run", new RunForNPC());
		a.AddStateBehaviour("Run", new setRunTrue());
		a.AddStateBehaviour("Walk", new WalkForNPC());
		a.AddStateBehaviour("Walk", new Walk());
		a.AddStateBehaviour("Bite", new BiteLow());
	}

	// The body the rig steers: RAIN keeps the rig on a child ("AI") of the creature.
	static Transform Body(AIRig rig)
	{
		return rig.transform.parent != null ? rig.transform.parent : rig.transform;
	}

	// An attacker's tree (bear, hunter): in GAMEPLAY and while alive, names the player "Enemy" within 20
	// and faces it; a bear (EnemyAttack) closes in at 3 a second from 12 and sets "fight" within 2.5.
	public static void Attacker(AIRig rig)
	{
		RAINMemory m = rig.AI.WorkingMemory;
		Transform body = Body(rig);
		GameObject p = GameObject.FindWithTag("Player");
		float d = p && !m.GetItem<bool>("Death") && SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY
			? Vector3.Distance(body.position, p.transform.position) : float.MaxValue;
		m.SetItem("Enemy", d < 20 ? p : null);
		m.SetItem("fight", d < 2.5f);
		if (d >= 20)
			return;
		Vector3 to = p.transform.position;
		to.y = body.position.y;
		body.LookAt(to);
		if (d > 2f && d < 12 && body.GetComponent<EnemyAttack>())
			body.position = Vector3.MoveTowards(body.position, to, 3 * Time.deltaTime);
	}

	// A partner's (and a kid's) tree: runs at its "Speed" (3 if none) toward "Attack" up to 1 unit, else
	// walks toward "Enemy" or "Player" up to 3 units, not while "Eating"; the animator shows Run, Walk, Bite.
	// A partner's sensor puts the player into "Player" when nothing is there.
	public static void Partner(AIRig rig)
	{
		RAINMemory m = rig.AI.WorkingMemory;
		Transform body = Body(rig);
		GameObject target = m.GetItem<GameObject>("Attack");
		bool run = target;
		if (!run)
			target = m.GetItem<GameObject>("Enemy");
		if (!target && body.CompareTag("Partner") && !m.GetItem<GameObject>("Player"))
			m.SetItem("Player", GameObject.FindWithTag("Player"));
		if (!target)
			target = m.GetItem<GameObject>("Player");
		float speed = m.GetItem<int>("Speed") > 0 ? m.GetItem<int>("Speed") : 3, stop = run ? 1 : 3;
		bool moving = false;
		if (target && !m.GetItem<bool>("Eating"))
		{
			Vector3 to = target.transform.position;
			to.y = body.position.y;
			float d = Vector3.Distance(body.position, to);
			if (d > stop)
			{
				body.LookAt(to);
				body.position = Vector3.MoveTowards(body.position, to, Mathf.Min(speed * Time.deltaTime, d - stop));
				moving = true;
			}
		}
		Animator a = body.GetComponent<Animator>();
		if (a)
		{
			a.SetBool("Run", moving && run);
			a.SetBool("Walk", moving && !run);
			a.SetBool("Bite", m.GetItem<bool>("Bite"));
		}
	}
}
