/*
 * Runs a ranged unit that fires one SuliaoBullet per attack and holds fire for 1.8 s after
 * spawning. Update gates the attack on life, stun, freeze, obstacles and range to EnemyMove's
 * closest target. Attack then filters and sorts the candidates, preferring the lowest defence.
 * WaitInstantiate fires at the first candidate after the scaled wind-up, or resets the cycle if
 * that target is gone. WaitRecoverRange restores BASEATDS to end the opening pause.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Bingyuanlieren : MonoBehaviour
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
	/// Holds the pending WaitInstantiate so that being blocked in the zhanli state can cancel it.
	/// </summary>
	Coroutine attackcoroutine;

	public float attackdamagetime;

	public float atkmotivationtime;
	public float attackTimer;
	public float atkmotivationtimer;

	public List<GameObject> enemies;
	public GameObject Bullet;
	public GameObject inspoint;
	public AudioSource audioSource;

	void Start()
	{
		AudioManager.Instance.AddAudioSource(audioSource);
		enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
		enemyAttack = gameObject.GetComponent<EnemyAttack>();
		enemy = gameObject.GetComponent<Enemy>();
		spine = enemy.spine;
		animator = spine.GetComponent<Animator>();
		enemyMove = gameObject.GetComponent<EnemyMove>();

		atkmotivationtime = enemyAttack.atkmotivationtime;
		attackdamagetime = enemyAttack.attackdamagetime;
		alive = true;
		if (enemy.faction == FACTION.BLUE)
		{
			target = EnemyManager.Instance.RedEnemies;
		}
		if (enemy.faction == FACTION.RED)
		{
			target = EnemyManager.Instance.BlueEnemies;
		}
		// The real base range is handed to the coroutine before BASEATDS is set to zero, so the
		// unit holds fire until WaitRecoverRange puts it back. The coroutine runs on the Enemy
		// component, so the StopAllCoroutines of a stun or freeze here does not cancel it.
		enemy.StartCoroutine(WaitRecoverRange(enemy.BASEATDS));
		enemy.BASEATDS = 0;
	}

	void Update()
	{
		if (enemy.isxuanyun || enemy.isdongjie)
		{
			StopAllCoroutines();
			attackTimer = 0;
			atkmotivationtimer = 0;
		}

		// In the zhanli state with a blocker, an attack in progress is dropped and the Xuanyun
		// trigger fires.
		if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
		{
			attackTimer = 0;
			if (attackcoroutine != null)
			{
				StopCoroutine(attackcoroutine);
			}
			animator.SetTrigger("Xuanyun");
		}
		// This trigger uses strict currentATDS with no 0.4 tolerance, while Attack's filter allows
		// currentATDS + 0.4, so the candidate list can include units beyond the closest target's
		// trigger range.
		if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
		{
			if (enemy.iszhanli && enemyMove.BlockUnit != null)
			{
				return;
			}
			Attack();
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
		if (!enemy.alive && alive)
		{
			alive = false;
			StopAllCoroutines();
		}
		if (enemy.isxuanyun || enemy.isdongjie)
		{
			animator.speed = 0;
		}
	}

	void Attack()
	{
		enemyMove.SetClip();
		attackTimer = enemy.currentATI;
		atkmotivationtimer = atkmotivationtime;
		animator.speed=enemy.BASEATI / enemy.currentATI ;

		enemies.Clear();
		// Null, untargetable and isYinni units, and any farther than currentATDS + 0.4, are
		// skipped.
		foreach (var item in enemyMove.target)
		{
			if (item == null)
			{
				continue;
			}
			if (!(Vector3.Distance(item.transform.position, transform.position) <= enemy.currentATDS + 0.4f))
			{
				continue;
			}
			if (item.GetComponent<Enemy>().isUntargetable)
			{
				continue;
			}
			if (item.GetComponent<Enemy>().isYinni)
			{
				continue;
			}
			enemies.Add(item);
		}
		// With no candidate, no animation plays and both timers are zeroed so Update retries on
		// the next frame.
		if (enemies.Count == 0)
		{
			attackTimer = 0;
			atkmotivationtimer = 0;
			enemyAttack.atkmotivationtimer = 0;
			enemyAttack.attackTimer = 0;
			return;
		}

		animator.SetBool("IsMoving", false);
		animator.SetTrigger("Attack");
		// Priority: blocked by this unit, then lowest currentDEF, then taunting, then nearest.
		// Because defence is compared before taunt, of two unblocked units with DEF 100 and DEF
		// 300, the DEF 100 one is chosen even if the other taunts.
		enemies = enemies.Select(enemyGameObject => new { GameObject = enemyGameObject, EnemyComponent = enemyGameObject.GetComponent<Enemy>(), EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() }).Where(x => x.EnemyComponent != null).OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject).ThenBy(x => x.EnemyComponent.currentDEF).ThenByDescending(x => x.EnemyComponent.isTaunt).ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)).Select(x => x.GameObject).ToList();
		// Only the top-ranked candidate is shot.
		attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
	}

	IEnumerator WaitInstantiate(float time, GameObject target)
	{
		// The wind-up is attackdamagetime scaled by currentATI/BASEATI, matching the animator
		// speed set in Attack.
		yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
		if (enemy.iszhanli && enemyMove.BlockUnit != null)
		{
			attackTimer = 0;
			yield break;
		}
		if (enemy.mabitimes == 0)
		{
			if (target != null && target.GetComponent<Enemy>().alive)
			{
				audioSource.Play();
				GameObject a = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
				a.GetComponent<SuliaoBullet>().enemy = enemy;
				a.GetComponent<SuliaoBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
				a.GetComponent<SuliaoBullet>().targetenemy = target.GetComponent<Enemy>();
				a.GetComponent<SuliaoBullet>().atk = enemy.currentATK;
			}
			else
			{
				// The target died or vanished during the wind-up, so the cycle resets on both this
				// component and EnemyAttack.
				animator.SetTrigger("Xuanyun");
				attackTimer = 0;
				atkmotivationtimer = 0;
				enemyAttack.atkmotivationtimer = 0;
				enemyAttack.attackTimer = 0;
			}
		}
		// While mabitimes is above zero the shot is replaced by TriggerShockEffect, and one charge
		// is used up.
		if (enemy.mabitimes > 0)
		{
			enemy.TriggerShockEffect();
			enemy.mabitimes--;
			yield return null;
		}
	}

	IEnumerator WaitRecoverRange(float num)
	{
		// After 1.8 s the range saved in Start is restored and the unit can start attacking.
		yield return new WaitForSeconds(1.8f);
		enemy.BASEATDS = num;
	}
}
