/*
 * Runs a ranged unit that fires up to two BingfaBullets per attack and builds a charge in EnemySP.
 * Update applies the same gates as the melee units: alive, not stunned or frozen, off obstacles
 * and in range of the closest target. Attack then gathers every valid target in range, sorts them
 * and starts one WaitInstantiate per chosen target. Each of these spawns a bullet after the scaled
 * wind-up. An ordinary volley adds one SP; at SP 2 the effect object shows, and the next volley's
 * bullets carry isHanleng and reset SP to 0.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Bingfa : MonoBehaviour
{
	public Enemy enemy;
	public EnemyBUFF enemyBUFF;

	public EnemyAttack enemyAttack;
	public GameObject spine;


	public Animator animator;
	public EnemyMove enemyMove;

	public List<GameObject> target;
	public bool alive;

	public float attackdamagetime;

	public float atkmotivationtime;
	public float attackTimer;
	public float atkmotivationtimer;

	/// <summary>
	/// One-shot flag so a two-bullet volley adds only one SP; Attack sets it and the first ordinary
	/// bullet to fire clears it.
	/// </summary>
	bool isaddsp;
	public EnemySP enemysp;

	public GameObject effect;

	/// <summary>
	/// Scratch list, rebuilt on every Attack, of the candidates for the current volley.
	/// </summary>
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
		enemysp.sptype = SPtype.ATK;
	}

	void Update()
	{
		if (enemy.isxuanyun || enemy.isdongjie)
		{
			StopAllCoroutines();
			attackTimer = 0;
			atkmotivationtimer = 0;
		}

		// Both bullet slots are cancelled, since a volley may have two pending.
		if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
		{
			attackTimer = 0;
			if (attackcoroutines[0] != null)
			{
				StopCoroutine(attackcoroutines[0]);
			}
			if (attackcoroutines[1] != null)
			{
				StopCoroutine(attackcoroutines[1]);
			}
			animator.SetTrigger("Xuanyun");
		}
		// Unlike the melee unit, Attack sets the timers itself and zeroes them again when nothing
		// passes its filter, so this check is retried on the next frame.
		if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && enemy.alive && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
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
		// The effect object mirrors the charge every frame: shown only while SP equals 2.
		if (enemysp.SP == 2)
		{
			effect.SetActive(true);
		}
		else
		{
			effect.SetActive(false);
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
		// Candidates are EnemyMove's targets within currentATDS + 0.4 (inclusive) that are neither
		// untargetable nor isYinni; null entries are skipped.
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
		// With no candidate, no animation plays and both timers go back to zero, here and on
		// EnemyAttack.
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
		audioSource.Play();
		// Priority: units blocked by this one come first, then taunting units, then the nearest.
		// Example: A taunting at 1.0, B blocked by this unit at 0.5, C at 0.3 gives B, A, C, so B
		// and A are shot.
		enemies = enemies.Select(enemyGameObject => new { GameObject = enemyGameObject, EnemyComponent = enemyGameObject.GetComponent<Enemy>(), EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() }).Where(x => x.EnemyComponent != null).OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject).ThenByDescending(x => x.EnemyComponent.isTaunt).ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)).Select(x => x.GameObject).ToList();
		isaddsp = true;
		// One candidate gets one bullet; two or more get two, because the loop for three or more
		// stops at two.
		if (enemies.Count == 1)
		{
			if (enemysp.SP == 2)
			{
				// SP is read once when the volley starts, so both bullets of a volley agree on
				// isHanleng.
				attackcoroutines[0] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0], true));
			}
			else
			{
				attackcoroutines[0] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0], false));
			}
		}
		else if (enemies.Count == 2)
		{
			if (enemysp.SP == 2)
			{
				attackcoroutines[0] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0], true));
			}
			else
			{
				attackcoroutines[0] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0], false));
			}
			if (enemysp.SP == 2)
			{
				attackcoroutines[1] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[1], true));
			}
			else
			{
				attackcoroutines[1] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[1], false));
			}
		}
		else if (enemies.Count >= 3)
		{
			int numberOfEnemiesToAttack = 2;

			for (int i = 0; i < numberOfEnemiesToAttack && i < enemies.Count; i++)
			{
				if (enemysp.SP == 2)
				{
					attackcoroutines[i] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[i], true));
				}
				else
				{
					attackcoroutines[i] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[i], false));
				}
			}
		}
	}
	/// <summary>
	/// One slot per bullet; slot i belongs to the i-th sorted target.
	/// </summary>
	Coroutine[] attackcoroutines = new Coroutine[2];

	IEnumerator WaitInstantiate(float time, GameObject target, bool isHanleng)
	{
		// The wind-up scales with attack speed: 0.4 s at currentATI equal to BASEATI becomes 0.8 s
		// when currentATI is twice BASEATI.
		yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
		if (enemy.iszhanli && enemyMove.BlockUnit != null)
		{
			attackTimer = 0;
			yield break;
		}
		// Without a live target or while mabitimes is above zero, no bullet spawns and no SP is
		// added.
		if (enemy.mabitimes == 0 && target != null && target.GetComponent<Enemy>().alive)
		{
			GameObject a = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
			a.GetComponent<BingfaBullet>().enemy = enemy;
			a.GetComponent<BingfaBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
			a.GetComponent<BingfaBullet>().targetenemy = target.GetComponent<Enemy>();
			a.GetComponent<BingfaBullet>().atk = enemy.currentATK;
			if (isHanleng)
			{
				a.GetComponent<BingfaBullet>().isHanleng = true;
				// Spending the charge sets SP straight to 0; both bullets of a charged volley do
				// this.
				enemysp.SP = 0;
			}
			else
			{
				if (isaddsp)
				{
					// Example: SP 0, a two-bullet volley gives SP 1, the next gives 2 and shows
					// the effect, and the volley after that is charged.
					enemysp.AddSP(1);
					isaddsp = false;
				}
			}
		}
		// Each pending bullet that finds a charge uses one instead of firing, so a volley can use
		// up two.
		if (enemy.mabitimes > 0)
		{
			enemy.TriggerShockEffect();
			enemy.mabitimes--;
			yield return null;
		}
	}
}
