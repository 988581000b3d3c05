/*
 * Runs a single-target unit whose attack deals magic damage. Update counts down the cooldown and
 * starts an attack when the closest target is in range. WaitDamage splits the wind-up at
 * atkeffectrate to show a blade effect before the hit. Timers are mirrored into EnemyAttack each
 * frame. The isxuanyun or isdongjie flags stop every coroutine and clear the cooldown, and
 * iszhanli with a BlockUnit cancels an attack in progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Guangjian : MonoBehaviour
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
    /// Latest attack coroutine, kept so the BlockUnit cancel stops only that one.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    public GameObject daoguang;
    /// <summary>
    /// Fraction of the wind-up that passes before the blade effect; the rest passes before the hit.
    /// </summary>
    [Range(0, 1)]
    public float atkeffectrate;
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
        // target is the opposing faction's list from EnemyManager; it is left unset for any other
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
        // Stops the pending hit and clears the cooldown, so attacking resumes as soon as the flag
        // clears.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // With iszhanli and a BlockUnit, an attack in progress is stopped and its cooldown zeroed.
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
        // a non-obstacle grid cell under this unit; a cooldown at 0 or below; and neither
        // isxuanyun nor isdongjie.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // This return skips the rest of Update for the frame, including the countdown and
                // the death check.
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

        // Mirrored into EnemyAttack every frame so its copies match.
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        // Runs only once on death because of the local alive flag.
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

        audioSource.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        // closestTarget is captured now, so the hit stays on that object.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        // Animator speed is BASEATI / currentATI, so currentATI 0.5 against BASEATI 1 plays at
        // speed 2.
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The two waits sum to time × currentATI / BASEATI. Example: time 0.5, rate 0.4 and ratio
        // 1 show the effect after 0.2 s and land the hit 0.3 s later.
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        InsDaoguang();
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        // A target lost during the wind-up goes to the else branch, which sets the Xuanyun trigger
        // and zeroes the cooldowns.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            // A positive mabitimes swaps the hit for the shock effect and uses up one count.
            if (enemy.mabitimes == 0)
            {
                audioSource2.Play();
                GameObject aa = Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                // Magic damage at currentATK goes to the captured target only.
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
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

    /// <summary>
    /// Does nothing without a daoguang prefab. Otherwise it spawns the effect and mirrors it on x
    /// to the spine's facing when a closestTarget exists.
    /// </summary>
    private void InsDaoguang()
    {
        if (daoguang != null)
        {
            GameObject cc = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            if (enemyMove.closestTarget != null)
            {
                if (spine.transform.localScale.x > 0)
                {
                    cc.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    cc.transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }

    }

}
