/*
 * Runs a single-hit melee unit. Each frame Update checks EnemyMove's closest target. When it is in
 * range and the cooldown is over, Update calls Attack, which plays the sound and starts
 * WaitDamage. That coroutine waits out the interval-scaled wind-up and deals one hit of
 * currentATK. Update counts both timers down and copies them into EnemyAttack, and stun, freeze or
 * death cancel a hit still pending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Dadun : MonoBehaviour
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

    public AudioSource audioSource;
    public AudioClip audioClip;

    /// <summary>
    /// The clip is assigned before the source is registered with AudioManager; the Animator comes
    /// from Enemy's spine object.
    /// </summary>
    private void Start()
    {
        audioSource.clip = audioClip;
        AudioManager.Instance.AddAudioSource(audioSource);
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = this.gameObject.GetComponent<EnemyAttack>();
        enemy = this.gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = this.gameObject.GetComponent<EnemyMove>();
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        alive = true;


        // Uses the opposing faction's list; a faction other than BLUE or RED keeps the inspector
        // value.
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
        // Stun or freeze cancels a hit in wind-up and clears both timers so the next attack can
        // start once control ends.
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
            // below currentATDS + 0.4, cooldown over, not stunned or frozen.
            if (enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(this.gameObject.transform.position)) == false && Vector3.Distance(enemyMove.closestTarget.transform.position, this.gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
            {
                if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
                {
                    // Skips the rest of Update for this frame, including countdowns and the copy
                    // into EnemyAttack.
                    return;
                }
                Attack();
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

        // The local alive flag makes this cleanup run once, on the first frame death is seen.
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
        // The target is fixed when the attack starts, so later changes to closestTarget do not
        // redirect it.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // With attackdamagetime 0.5, currentATI 2 and BASEATI 1, the hit lands 1 s after this wait
        // begins.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (target != null && target.GetComponent<Enemy>().alive)
        {

            // A block under iszhanli arriving during wind-up cancels the hit and frees the
            // cooldown.
            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                yield break;
            }


            Enemy targetEneny = target.GetComponent<Enemy>();
            // A mabitimes charge replaces the hit with TriggerShockEffect and is consumed; damage
            // lands only when no charge remains.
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
            Debug.Log("对象丢失重置攻击");
            attackTimer = 0f;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }
}
