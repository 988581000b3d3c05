/*
 * Drives a melee unit that builds up a move-speed bonus while unblocked and spends it as extra
 * damage on its next landed hit. Update grows the bonus in steps and strips it on stun or freeze.
 * It also starts an attack on enemyMove.closestTarget when that target is in range and the timers
 * allow. WaitDamage then waits the scaled damage delay and applies the hit, undoing the bonus
 * through the same counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Chuancishou : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    /// <summary>
    /// Seconds of unblocked, unstunned movement since the last bonus step.
    /// </summary>
    public float timer;
    /// <summary>
    /// Number of 0.5 move-speed steps currently added to MOVESPEEDAD, from 0 up to 25.
    /// </summary>
    public int counter;

    private void Start()
    {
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
        // Every half second free of blocking, freeze, stun and binding adds 0.5, capped at 25
        // steps = +12.5. Blocking only pauses timer; it does not reset it.
        if (enemyMove.BlockUnit == null && !enemy.isdongjie && !enemy.isxuanyun && !enemy.isshufu)
        {
            timer = timer + Time.deltaTime;
            if (timer > 0.5f && counter < 25)
            {
                counter = counter + 1;
                enemyBUFF.MOVESPEEDAD = enemyBUFF.MOVESPEEDAD + 0.5f;
                timer = 0f;
            }
        }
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
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
            // These values cover the 0.01 s until WaitDamage replaces them with the scaled ones.
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;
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

        // Stun or freeze removes the whole bonus, e.g. 10 steps gives back 5. counter goes to 0,
        // so later frames subtract nothing.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            enemyBUFF.MOVESPEEDAD = enemyBUFF.MOVESPEEDAD - counter * 0.5f;
            counter = 0;
            animator.speed = 0f;
        }
    }

    private void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        // The target is enemyMove.closestTarget as checked in Update; no priority sort is done.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    private IEnumerator WaitDamage(float time, GameObject target)
    {
        // Short delay before the timers, trigger and animation speed are set; a stun in this
        // window stops the coroutine before the attack starts.
        yield return new WaitForSeconds(0.01f);

        attackTimer = enemy.currentATI;
        // Wind-down time scales with the interval ratio, e.g. 0.6 × 2 / 1 = 1.2 s.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI/enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);

        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                // The hit is cancelled and no damage is dealt.
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();

            if (enemy.mabitimes == 0)
            {
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                // A charged hit adds a second physical hit of currentMOVESPEED × 1800, e.g. 0.5
                // gives 900, and then the bonus is removed.
                if (counter > 0)
                {
                    targetenemy.TakeDamage(enemy, enemy.currentMOVESPEED * 1800f, DAMAGETYPE.PHYSICAL);
                    enemyBUFF.MOVESPEEDAD = enemyBUFF.MOVESPEEDAD - counter * 0.5f;
                    counter = 0;
                }
            }

            // With mabitimes left, the hit is skipped entirely and the charge is kept, while the
            // shock effect uses one count.
            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }
        }
        else
        {
            // If the target is gone or dead, the unit staggers and the timers are cleared so
            // Update can attack again next frame.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }
}
