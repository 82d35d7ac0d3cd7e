/*
 * Runs the boss as a state machine over the static action, which other code sets to leave Idle.
 * Walk loops the walk frames while moving to wayPoint, then switches to Defence. Defence plays
 * once into DefenceWait, which loops and keeps pulling toward wayPoint. In DefenceWait a shotgun
 * Shot breaches into BreachDefence, whose hit frames lead to Dead. Dead plays the death frames,
 * waits 2 s, moves the boss away and ends in DeadEnd. Until the breach, SetColor blinks the tint
 * blue every 0.25 s.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EnemyPlayer : MonoBehaviour
{
	private Transform myTransform;
	private Transform panelTransform;
	private Material panelMaterial;
	static Vector3 wayPoint = new Vector3(0.7f, 0.04f, 0);
	[NonSerialized]
	private const float reactionMoveDistance = 0.01f;
	private EnemyActionData[] enemyActionDataArray = new EnemyActionData[4];
	private Texture2D enemyImage;
	[NonSerialized]
	public static Texture2D[] enemyTextures;
	[NonSerialized]
	public static EnemyEvent action = EnemyEvent.Idle;
	private static readonly Color blueColor = new Color(0.05f, 0.05f, 0.65f, 1);
	private Color enemyColor;
	private AuraPlayer hitShotgun;
	private AuraPlayer blood;
	private AuraPlayer hitAutogun;
	[NonSerialized]
	private const int WALK = 0;
	[NonSerialized]
	private const int DEFENCE_ON = 1;
	[NonSerialized]
	private const int DEFENCE_CONTINUE = 2;
	[NonSerialized]
	private const int HIT_SHOTGUN = 3;
	[NonSerialized]
	private const int DEAD = 4;
	private bool isBlueColor;
	private float defenceTime;
	private float clock;
	public Renderer myRenderer;

	public virtual void Awake()
	{
		myTransform = transform;
		var result = 0.04f;

		var save = myTransform.position;
		save.y = result;
		myTransform.position = save;

		panelTransform = myTransform.Find("Plane");
		panelMaterial = panelTransform.renderer.material;

		// Must come before the EnemyActionData constructors and playback, since every animation
		// writes into this shared panel.
		EnemyActionData.Init(panelTransform, panelMaterial);

		enemyTextures = new Texture2D[2];
		enemyTextures[0] = Resources.Load("enemy/zombie/boss1_sprite_1", typeof(Texture2D)) as Texture2D;
		enemyTextures[1] = Resources.Load("enemy/zombie/boss1_sprite_2", typeof(Texture2D)) as Texture2D;

		enemyActionDataArray = new EnemyActionData[5];
		enemyActionDataArray[0] = new EnemyActionData("walk");
		enemyActionDataArray[1] = new EnemyActionData("defence_on");
		enemyActionDataArray[2] = new EnemyActionData("defence_continue");
		enemyActionDataArray[3] = new EnemyActionData("hit");
		enemyActionDataArray[4] = new EnemyActionData("dead");

		myTransform.localScale = new Vector3(1, 1, 1);
		// Example: from (1.2, 0, 0) to wayPoint with a 0.02 s fixed step, each step moves 0.3 ×
		// 0.02 = 0.006. The 0.5016 distance therefore takes 84 steps, about 1.7 s.
		myTransform.position = new Vector3(1.2f, 0, 0);

		clock = Time.fixedDeltaTime;

		myRenderer = GameObject.Find("BossPanel/Plane").renderer;
		// Kept so the blinking and the breach can restore the original tint.
		enemyColor = myRenderer.material.GetColor("_Color");
		hitShotgun = GameObject.Find("BossPanel/Hit Shotgun").GetComponent<AuraPlayer>();
		hitAutogun = GameObject.Find("BossPanel/Hit Autogun").GetComponent<AuraPlayer>();
	}

	public virtual void Start()
	{
		InvokeRepeating("SetColor", 0f, 0.25f);
	}

	public virtual void FixedUpdate()
	{
		var state = action;

		if (state == EnemyEvent.Idle)
		{
			return;
		}

		if (state == EnemyEvent.Walk)
		{
			Walk();
		}
		else if (state == EnemyEvent.Defence)
		{
			enemyActionDataArray[1].PlaySuspend(EnemyEvent.DefenceWait);
		}
		else if (state == EnemyEvent.DefenceWait)
		{
			enemyActionDataArray[2].Play();
			myTransform.position = Vector3.MoveTowards(myTransform.position, wayPoint, clock * 0.3f);
		}
		else if (state == EnemyEvent.BreachDefence)
		{
			enemyActionDataArray[3].PlaySuspend(EnemyEvent.Dead);
		}
		else if (state == EnemyEvent.Dead)
		{
			StartCoroutine(DisApear());
		}
		else if (state == EnemyEvent.DeadEnd)
		{
		}
	}

	public virtual void Walk()
	{
		enemyActionDataArray[0].Play();
		myTransform.position = Vector3.MoveTowards(myTransform.position, wayPoint, clock * 0.3f);

		// MoveTowards returns the target exactly once within one step of it, so this equality is
		// reached.
		if (myTransform.position == wayPoint)
		{
			action = EnemyEvent.Defence;
		}
	}

	public virtual IEnumerator DisApear()
	{
		enemyActionDataArray[4].Play();

		yield return new WaitForSeconds(2);

		// Translate works in local space. DeadEnd does nothing in FixedUpdate, so the boss stays
		// there.
		myTransform.Translate(100, 100, 100);
		action = EnemyEvent.DeadEnd;
	}

	public virtual void Shot(bool isShotgun)
	{
		if (action == EnemyEvent.DefenceWait)
		{
			if (isShotgun)
			{
				// The push moves along local x; DefenceWait's MoveTowards then draws the boss back
				// to wayPoint.
				myTransform.Translate(0.2f, 0, 0);
				hitShotgun.enabled = true;
				if (blood != null)
				{
					blood.enabled = true;
				}
				action = EnemyEvent.BreachDefence;
				// Stopping the blink and setting the saved colour leaves the boss untinted even if
				// it was blue.
				CancelInvoke("SetColor");
				myRenderer.material.SetColor("_Color", enemyColor);
			}
			else
			{
				myTransform.Translate(0.1f, 0, 0);
				hitAutogun.enabled = true;
			}
		}
	}

	public virtual void SetColor()
	{
		if (isBlueColor)
		{
			myRenderer.material.SetColor("_Color", enemyColor);
			isBlueColor = false;
		}
		else
		{
			myRenderer.material.SetColor("_Color", blueColor);
			isBlueColor = true;
		}
	}
}
