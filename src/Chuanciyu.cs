/*
 * Drives a melee unit that strikes the weakest opponent in reach. Update applies the stun, freeze
 * and held-while-blocked rules, counts the attack timers down and copies them into EnemyAttack.
 * Attack collects opponents in range, ranks them and starts WaitDamage on the first one.
 * WaitDamage sets the scaled timers, shows aeffect part way through the wind-up, and then deals
 * physical damage with a spawned hit effect and sound.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Chuanciyu : MonoBehaviour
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
    /// Kept so that, when the unit is held while blocked, Update can stop just the pending hit.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    public List<GameObject> enemies;
    /// <summary>
    /// Fraction of the scaled damage delay that passes before aeffect is shown.
    /// </summary>
    [Range(0f, 1f)]public float atkeffectrate;
    public GameObject aeffect;
    public GameObject damageeffect;
    public AudioSource audioSource;

    private void Start()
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
    }

    private void Update()
    {

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }
        if (attackTimer > 0f && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        // All of these must hold: alive, a live and targetable closest opponent, own grid cell not
        // an obstacle, within currentATDS + 0.4, attack timer idle, and no stun or freeze.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // When the unit is held while blocked, this return also skips the countdown, the
            // EnemyAttack copy and the death check for this frame.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
        }
        if (attackTimer > 0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0f)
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
            animator.speed = 0f;
        }
    }

    private void Attack()
    {
        enemyMove.SetClip();
        animator.SetBool("IsMoving", false);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();

        // Candidates are read from enemyMove.target, not from target, and must be inside range +
        // 0.4 and neither untargetable nor isYinni.
        foreach (GameObject g in enemyMove.target)
        {
            if (g == null)
            {
                continue;
            }
            if (Vector3.Distance(g.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !g.GetComponent<Enemy>().isUntargetable && !g.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(g);
            }
        }

        // With an empty list, the timers are cleared so the check in Update runs again next frame.
        if (enemies.Count == 0)
        {
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
            return;
        }
        // Ranking: units this one blocks come first, then lowest currentHP / BASEHP, e.g. 300/1000
        // = 0.3 before 800/1000 = 0.8. Taunt and distance only break exact ratio ties.
        enemies = enemies
       .Select(enemyGameObject => new
       {
           GameObject = enemyGameObject,
           EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
           EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
       })
       .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject)
       .ThenBy(x => x.EnemyComponent.currentHP / x.EnemyComponent.BASEHP)
       .ThenByDescending(x => x.EnemyComponent.isTaunt)
       .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, this.transform.position))
       .Select(x => x.GameObject)
       .ToList();

        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemies[0]));
    }

    private IEnumerator WaitDamage(float time, GameObject target)
    {
        // The timers set by Attack hold for this 0.01 s; then the motivation time is rescaled by
        // currentATI / BASEATI.
        yield return new WaitForSeconds(0.01f);

        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The two waits add up to time × currentATI / BASEATI; e.g. time 0.5, rate 0.2 and ratio
        // 1.5 give 0.15 s and then 0.6 s.
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        aeffect.SetActive(true);
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);

        // The target is checked only after the full wind-up, so one that died or was destroyed
        // meanwhile ends in the stagger branch.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                // The hit is cancelled and no damage is dealt.
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();

            // Damage, hit effect and sound happen only when there are no mabitimes; otherwise the
            // shock effect uses one count and no damage is dealt.
            if (enemy.mabitimes == 0)
            {
                Instantiate(damageeffect, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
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
            animator.SetTrigger("Xuanyun");
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }

    }
}
