/*
 * Runs a melee unit's attack cycle each frame and, once its HP reaches zero, a delayed explosion.
 * Update checks that the unit is alive, not stunned or frozen, standing on a non-obstacle cell and
 * in range of EnemyMove's closest target. When all of these hold it calls Attack, which starts
 * WaitDamage to deal physical damage after the wind-up. The local attackTimer and
 * atkmotivationtimer count down here and are copied to EnemyAttack every frame. WaitBomb shows a
 * warning effect, plays a sound and spawns a BingbaoBomb that is given this unit's Enemy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bingbaochong : MonoBehaviour
{
	public Enemy enemy;
	public EnemyBUFF enemyBUFF;

	public EnemyAttack enemyAttack;
	public GameObject spine;


	public Animator animator;
	public EnemyMove enemyMove;

	public List<GameObject> target;
	public bool alive;
	/// <summary>
	/// Holds the latest WaitDamage so that being blocked in the zhanli state can cancel just that
	/// pending hit.
	/// </summary>
	Coroutine attackcoroutine;

	public float attackdamagetime;

	public float atkmotivationtime;
	public float attackTimer;
	public float atkmotivationtimer;

	public GameObject bombeffect;
	public GameObject effect;
	/// <summary>
	/// Latch that starts WaitBomb only once, since currentHP stays at or below zero on later
	/// frames.
	/// </summary>
	public bool iseffected;

	public AudioSource audioSource;
	public AudioSource audioSource2;

	void Start()
	{
		AudioManager.Instance.AddAudioSource(audioSource);
		AudioManager.Instance.AddAudioSource(audioSource2);
		enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
		enemyAttack = gameObject.GetComponent<EnemyAttack>();
		enemy = gameObject.GetComponent<Enemy>();
		spine = enemy.spine;
		animator = spine.GetComponent<Animator>();
		enemyMove = gameObject.GetComponent<EnemyMove>();

		atkmotivationtime = enemyAttack.atkmotivationtime;
		attackdamagetime = enemyAttack.attackdamagetime;
		alive = true;
		// The target list is the opposing faction's list from EnemyManager; a faction other than
		// BLUE or RED leaves it unset.
		if (enemy.faction == FACTION.BLUE)
		{
			target = EnemyManager.Instance.RedEnemies;
		}
		if (enemy.faction == FACTION.RED)
		{
			target = EnemyManager.Instance.BlueEnemies;
		}
	}

	void Update()
	{
		// A stun or freeze stops every coroutine on this component, including a pending hit or a
		// running WaitBomb, and clears both timers so an attack can start as soon as it ends.
		if (enemy.isxuanyun || enemy.isdongjie)
		{
			StopAllCoroutines();
			attackTimer = 0;
			atkmotivationtimer = 0;
		}

		// In the zhanli state with a blocker, an attack in progress is dropped: the timer is
		// cleared, the pending hit stopped and the Xuanyun trigger fired.
		if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
		{
			attackTimer = 0;
			if (attackcoroutine != null)
			{
				StopCoroutine(attackcoroutine);
			}
			animator.SetTrigger("Xuanyun");
		}
		// The 0.4 tolerance widens the range: with currentATDS 1.5, a target closer than 1.9 units
		// qualifies.
		if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
		{
			if (enemy.iszhanli && enemyMove.BlockUnit != null)
			{
				return;
			}
			Attack();
			// WaitDamage overwrites both timers 0.01 s later with values scaled by attack speed.
			attackTimer = enemy.currentATI;
			atkmotivationtimer = atkmotivationtime;
		}
		if (attackTimer > 0)
		{
			attackTimer -= Time.deltaTime;
		}
		if (atkmotivationtimer > 0)
		{
			atkmotivationtimer -= Time.deltaTime;
		}
		enemyAttack.attackTimer = attackTimer;
		enemyAttack.atkmotivationtimer = atkmotivationtimer;
		// The local alive copy makes the death branch run only on the first frame enemy.alive is
		// false.
		if (!enemy.alive && alive)
		{
			alive = false;
			StopAllCoroutines();
		}
		if (enemy.isxuanyun || enemy.isdongjie)
		{
			animator.speed = 0;
		}
		if (enemy.currentHP <= 0 && !iseffected)
		{
			iseffected = true;
			StartCoroutine(WaitBomb());
		}
	}

	void Attack()
	{
		animator.SetBool("IsMoving", false);
		enemyMove.SetClip();
		attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
	}

	IEnumerator WaitDamage(float time, GameObject target)
	{
		yield return new WaitForSeconds(0.01f);
		attackTimer = enemy.currentATI;
		// Timing scales by currentATI/BASEATI: with atkmotivationtime 0.5, BASEATI 1 and
		// currentATI 2, the motion lasts 1.0 s and the animator runs at speed 0.5 to match.
		atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
		animator.SetTrigger("Attack");
		animator.speed = enemy.BASEATI / enemy.currentATI;
		yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);

		if (target != null && target.GetComponent<Enemy>().alive)
		{
			if (enemy.iszhanli && enemyMove.BlockUnit != null)
			{
				attackTimer = 0;
				yield break;
			}
			Enemy targetenemy = target.GetComponent<Enemy>();
			// While mabitimes is above zero the hit is replaced by TriggerShockEffect, and one
			// charge is used up.
			if (enemy.mabitimes == 0)
			{
				Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
				targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
				audioSource.Play();
			}
			if (enemy.mabitimes > 0)
			{
				enemy.TriggerShockEffect();
				enemy.mabitimes--;
				yield return null;
			}
		}
		else
		{
			// The target vanished or died during the wind-up, so both timers are zeroed here and
			// on EnemyAttack, letting Update pick a new target next frame.
			animator.SetTrigger("Xuanyun");
			attackTimer = 0;
			atkmotivationtimer = 0;
			enemyAttack.atkmotivationtimer = 0;
			enemyAttack.attackTimer = 0;
		}
	}

	IEnumerator WaitBomb()
	{
		// Timeline: the warning effect at once, the sound after 0.5 s, the bomb after 1.0 s in
		// total.
		bombeffect.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		audioSource2.Play();
		yield return new WaitForSeconds(0.5f);
		GameObject minrail = Instantiate(effect, transform.position, Quaternion.identity);
		minrail.GetComponent<BingbaoBomb>().enemy = enemy;
	}
}
