/*
 * Runs a single-hit melee unit whose visual effects appear just before impact. Each frame Update
 * checks EnemyMove's closest target and, when it is in range and the cooldown is over, calls
 * Attack, which starts WaitDamage. The coroutine splits the interval-scaled wind-up so aeffect and
 * aeffect2 show shortly before the hit. It then deals currentATK, plays the impact sound and hides
 * the effects half a second later. Timers count down in Update and are copied into EnemyAttack,
 * and stun, freeze or death cancel a pending hit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Dafu : MonoBehaviour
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
    public float attackTimer = 0f; // 攻击冷却时间  
    public float atkmotivationtimer = 0f;

    public GameObject aeffect;
    public GameObject aeffect2;

    public AudioSource audioSource;
    public AudioSource audioSource2;

    /// <summary>
    /// audioSource plays on the swing and audioSource2 on a landed hit.
    /// </summary>
    private void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = this.gameObject.GetComponent<EnemyAttack>();
        enemy = this.gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = this.gameObject.GetComponent<EnemyMove>();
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
    void Update()
    {
        // Stun or freeze cancels a hit in wind-up and clears both timers so an attack can start
        // once control ends.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }


        // While iszhanli is set and a unit blocks this one, a running cooldown and its coroutine
        // are cancelled and Xuanyun plays.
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
                    // Skips this frame's countdowns and the copy into EnemyAttack.
                    return;
                }
                Attack();
                // Provisional timers; WaitDamage replaces them 0.01 s later, scaling the motion
                // lock by the interval.
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
            }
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

        // The local alive flag makes this cleanup run once, when death is first seen.
        if (enemy.alive == false && alive == true)
        {
            alive = false;
            StopAllCoroutines();
        }

        if (enemy.isxuanyun == true || enemy.isdongjie == true)
        {
            animator.speed = 0f;
        }


    }
    void Attack()
    {
        audioSource.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        // The target is fixed at the start of the attack.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI ;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The two waits add up to time * currentATI / BASEATI: time 0.75, currentATI 1.5, BASEATI
        // 1 gives 0.75 s, the effects, then 0.375 s.
        yield return new WaitForSeconds((time-0.25f) * enemy.currentATI / enemy.BASEATI);
        aeffect.SetActive(true);
        aeffect2.SetActive(true);
        yield return new WaitForSeconds(0.25f * enemy.currentATI / enemy.BASEATI);
        if (target != null && target.GetComponent<Enemy>().alive)
        {

            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                yield break;
            }

            Enemy targetEneny = target.GetComponent<Enemy>();
            // Without a mabitimes charge the hit deals damage and plays the impact sound; a charge
            // instead triggers the shock effect and is used up.
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                targetEneny.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                audioSource2.Play();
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
            // A lost or dead target plays Xuanyun and refunds the cooldown in both scripts.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0f;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
        // Reached after a hit, a shock or a lost target, so the effects are hidden in each of
        // those cases.
        yield return new WaitForSeconds(0.5f); // 等待0.5秒
        aeffect.SetActive(false);
        aeffect2.SetActive(false);
    }
}
