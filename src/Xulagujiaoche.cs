/*
 * Drives a melee unit that strikes enemyMove.closestTarget. If it dies while it was blocked on the
 * previous frame, it also spawns three xiaobing units of its own faction. Update checks the
 * isxuanyun, isdongjie, block and range conditions, starts Attack, counts down the timers and
 * copies them to EnemyAttack. Attack starts WaitDamage, which splits the damage delay by
 * atkeffectrate. The daoguang effect comes first and the hit second, with both delays scaled by
 * currentATI / BASEATI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Security.Cryptography.X509Certificates;
using System;
using Unity.VisualScripting;
using Spine.Unity;
using Spine.Unity.Examples;

public class Xulagujiaoche : MonoBehaviour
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
    public GameObject daoguang;
    /// <summary>
    /// The share of the damage delay that passes before the daoguang effect appears. The rest
    /// passes before damage lands.
    /// </summary>
    [Range(0f, 1f)]
    public float atkeffectrate;
    /// <summary>
    /// Block state from the previous frame. It is written at the end of Update, after the death
    /// check has read it.
    /// </summary>
    public bool islastframeblock;
    public GameObject xiaobing;
    /// <summary>
    /// Set when the death spawn runs, so the spawn happens only once.
    /// </summary>
    public bool isdie;
    public AudioSource audioSource;
    public AudioSource audioSource2;

    // Start is called before the first frame update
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
        // Faction zero takes the red list and RED takes the blue list. Any other faction leaves
        // target unset.
        if (enemy.faction == 0)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
    }

    // Update is called once per frame
    void Update()
    {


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

        // Attacks only when this unit is alive and not on an obstacle cell, and the closest target
        // is alive, targetable and closer than currentATDS plus 0.4. The cooldown must also be
        // over and neither isxuanyun nor isdongjie may be set.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f
            && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning here also skips the countdown, the EnemyAttack sync, the death spawn and
            // the block update for this frame.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
            // The cooldown starts at once, so no new attack begins during the 0.01-second wait in
            // WaitDamage, which sets it again.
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
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }

        // Needs HP at or below zero and a block on the last frame. EnemyManager.inswait becomes
        // 0.3, and three coroutines each spawn one xiaobing after 0.2 seconds. They start after
        // the death check above, so its StopAllCoroutines in this frame cannot cancel them.
        if (enemy.currentHP <= 0 && !isdie && islastframeblock)
        {
            animator.SetTrigger("Skill");
            EnemyManager.Instance.inswait = 0.3f;
            isdie = true;
            StartCoroutine(WaitInstantiate(0.2f));
            StartCoroutine(WaitInstantiate(0.2f));
            StartCoroutine(WaitInstantiate(0.2f));
        }

        if (enemyMove.BlockUnit != null)
        {
            islastframeblock = true;
        }
        else
        {
            islastframeblock = false;
        }

    }

    void Attack()
    {
        audioSource.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }


    /// <summary>
    /// After 0.01 seconds, restarts the timers and the animation; atkmotivationtimer here is scaled
    /// by currentATI / BASEATI, unlike the value Update set. For example, time 0.6, atkeffectrate
    /// 0.25 and equal ATI values put daoguang at 0.15 seconds and the hit 0.45 seconds later.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        InsDaoguang();
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        // If the target is still alive, the hit is cancelled when this unit is iszhanli and
        // blocked. Otherwise either damage lands or a mabitimes charge is spent.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (this.enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // The coroutine ends here, so the hit is cancelled.
                yield break;
            }
            var enemy = target.GetComponent<Enemy>();
            // Deals physical damage equal to currentATK, with a yellow hit effect offset 0.3 on y
            // and z and the second sound.
            if (this.enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                audioSource2.Play();
                enemy.TakeDamage(this.enemy, this.enemy.currentATK, DAMAGETYPE.PHYSICAL);
            }
            // A mabitimes charge replaces the hit with a shock effect.
            if (this.enemy.mabitimes > 0)
            {
                this.enemy.TriggerShockEffect();
                this.enemy.mabitimes--;
                yield return null;
            }
        }
        else
        {
            // If the target is gone, the Xuanyun animation plays and the timers reset, so Update
            // can pick again next frame.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }

    }

    IEnumerator WaitInstantiate(float time)
    {
        yield return new WaitForSeconds(time);
        // Each spawn lands within 0.2 of this unit on x and z, takes this unit's faction and is
        // registered with EnemyManager under it.
        var bing = Instantiate(xiaobing, transform.position + new Vector3(UnityEngine.Random.Range(-0.2f, 0.2f), 0, UnityEngine.Random.Range(-0.2f, 0.2f)), Quaternion.identity);
        bing.GetComponent<Enemy>().faction = enemy.faction;
        EnemyManager.Instance.AddEnemy(bing, enemy.faction);
    }


    /// <summary>
    /// Spawns daoguang at this unit. When there is a closest target, the effect's x scale follows
    /// the spine's facing; otherwise the prefab's own scale stays.
    /// </summary>
    void InsDaoguang()
    {
        if (daoguang != null)
        {
            var guang = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            if (enemyMove.closestTarget != null)
            {
                if (spine.transform.localScale.x > 0)
                {
                    guang.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    guang.transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }
    }
}
