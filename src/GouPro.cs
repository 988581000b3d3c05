/*
 * Runs a single-target melee unit. Update counts down the attack cooldown and starts an attack
 * when the closest target is in range, and WaitDamage lands the hit after a wind-up scaled by
 * attack speed. Timers are mirrored into EnemyAttack every frame. The isxuanyun or isdongjie flags
 * stop every coroutine and clear the cooldown, and iszhanli with a BlockUnit cancels an attack in
 * progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GouPro : MonoBehaviour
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
    /// Latest attack coroutine, kept so only that one is stopped by the iszhanli and BlockUnit
    /// cancel.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    public AudioSource audioSource;
    /// <summary>
    /// Attack picks one of the first three clips, so the list needs at least three entries.
    /// </summary>
    public List<AudioClip> audioClips;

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
        // target gets the opposing faction's list from EnemyManager; it stays unset for any other
        // faction.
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
        // Stops any pending hit and resets the cooldown, so an attack can start as soon as the
        // flag clears.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        // An attack needs all of these: a live, targetable closestTarget within currentATDS + 0.4;
        // a non-obstacle cell under this unit; a cooldown at 0 or below; and neither isxuanyun nor
        // isdongjie.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // Returning here also skips the countdown, the mirror into EnemyAttack and death
                // handling for this frame.
                return;
            }
            Attack();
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

        // Keeps EnemyAttack's copies equal to these timers.
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        // The local alive flag makes the death stop run only once.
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

    private void Attack()
    {
        // Integer Random.Range excludes the upper bound, giving index 0, 1 or 2.
        audioSource.clip = audioClips[UnityEngine.Random.Range(0, 3)];
        audioSource.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        // closestTarget is captured now, so the hit lands on this object even if closestTarget
        // changes.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        animator.SetTrigger("Attack");
        attackTimer = enemy.currentATI;
        // Example: BASEATI 1 and currentATI 2 halve the animator speed and double both the
        // motivation timer and the wind-up, so time 0.4 becomes 0.8 s.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        // A target lost during the wind-up gets the Xuanyun trigger and cleared cooldowns instead
        // of a hit.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            // A positive mabitimes replaces the hit with the shock effect and uses up one count.
            if (enemy.mabitimes == 0)
            {
                GameObject aa = Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                // Only the captured target takes currentATK physical damage; the yellow effect
                // spawns offset by 0.3 in y and z from it.
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }

    }

}
