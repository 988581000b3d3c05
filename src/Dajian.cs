/*
 * Runs a melee unit whose opening strike differs from its follow-ups. attackTimes tracks whether
 * the opening strike has happened: at 0, Attack uses attackdamagetime1 and WaitDamage fires
 * FirstAttack and sets it to 1. Later strikes use attackdamagetime2 and the Attack trigger. The
 * sequence returns to 0 when the cooldown ends with no live blocker (playing Shou), on stun or
 * freeze, or when a target is lost. Timers count down in Update and are copied into EnemyAttack
 * each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Dajian : MonoBehaviour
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
    /// <summary>
    /// Start copies only attackdamagetime1 from EnemyAttack; attackdamagetime2 keeps its inspector
    /// value.
    /// </summary>
    public float attackdamagetime1;
    public float attackdamagetime2;

    public float atkmotivationtime;
    public float attackTimer = 0f; // 攻击冷却时间  
    public float atkmotivationtimer = 0f;

    /// <summary>
    /// 0 before the opening strike and 1 after it; this script only sets it to 0 or increments it
    /// from 0.
    /// </summary>
    public int attackTimes;

    public AudioClip audioClip;

    public AudioSource audioSource;

    private void Start()
    {
        // The clip is assigned before the source is registered with AudioManager.
        audioSource.clip = audioClip;
        AudioManager.Instance.AddAudioSource(audioSource);
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = this.gameObject.GetComponent<EnemyAttack>();
        enemy = this.gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = this.gameObject.GetComponent<EnemyMove>();
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime1 = enemyAttack.attackdamagetime;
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
    void Update()
    {
        // Stun or freeze cancels a strike in wind-up and clears both timers.
        if(enemy.isxuanyun||enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }


        if (attackTimer > 0f && enemy.iszhanli == true && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        if (enemy.alive == true)
        {
            // Gate: live, targetable closest target, own cell not an obstacle, distance strictly
            // under currentATDS + 0.4, cooldown over, not stunned or frozen.
            if (enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(this.gameObject.transform.position)) == false && Vector3.Distance(enemyMove.closestTarget.transform.position, this.gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
            {
                if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
                {
                    return;
                }
                Attack();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
            }
        }





        // The attack check above runs before this countdown, so the frame in which the timer
        // crosses zero can reset the sequence before the next strike. For example, a timer of 0.01
        // with deltaTime 0.02 becomes -0.01 here, and next frame Attack sees attackTimes 0.
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
            if (attackTimer <= 0)
            {
                // With a live blocker still present, the next strike continues the sequence
                // instead.
                if (enemyMove.BlockUnit == null || !enemyMove.BlockUnit.GetComponent<Enemy>().alive)
                {
                    // Shou brings a 0.5 s motion lock.
                    atkmotivationtimer = 0.5f;
                    animator.SetTrigger("Shou");
                    attackTimes = 0;
                }
            }
        }

        if (atkmotivationtimer > 0)
        {
            atkmotivationtimer -= Time.deltaTime;
        }

        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        if (enemy.alive == false && alive == true)
        {
            alive = false;
            StopAllCoroutines();
        }

        // Stun or freeze also restarts the sequence from the opening strike.
        if (enemy.isxuanyun == true || enemy.isdongjie == true)
        {
            animator.speed = 0f;
            attackTimes = 0;
        }


    }
    void Attack()
    {
        enemyMove.SetClip();
        audioSource.Play();
        // Both branches set the animator alike; only the wind-up length differs.
        if (attackTimes == 0)
        {
            animator.SetBool("IsMoving", false);
            animator.speed = enemy.BASEATI / enemy.currentATI;
            attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime1, enemyMove.closestTarget));
        }
        else
        {
            animator.SetBool("IsMoving", false);
            animator.speed = enemy.BASEATI / enemy.currentATI;
            attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime2, enemyMove.closestTarget));
        }

    }

    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        // attackTimes is read again 0.01 s after Attack chose the wind-up; a strike cancelled
        // before this point leaves it at 0.
        if (attackTimes == 0)
        {
            animator.SetTrigger("FirstAttack");
            attackTimes++;
        }
        else
        {
            animator.SetTrigger("Attack");
        }
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        // With attackdamagetime2 0.4, currentATI 1.2 and BASEATI 1, a follow-up lands 0.48 s after
        // this wait begins.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);

        if (target != null && target.GetComponent<Enemy>().alive)
        {

            // A block under iszhanli arriving during wind-up cancels the strike and frees the
            // cooldown.
            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                yield break;
            }

            Enemy targetEneny = target.GetComponent<Enemy>();
            // A mabitimes charge replaces the strike with TriggerShockEffect and is consumed.
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                targetEneny.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            // A lost or dead target plays Xuanyun, restarts the sequence and refunds the cooldown
            // in both scripts.
            animator.SetTrigger("Xuanyun");
            attackTimes = 0;
            attackTimer = 0f;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }

}
