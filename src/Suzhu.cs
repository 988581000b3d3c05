/*
 * Runs a melee unit that strikes `closestTarget` when it is in range. Update also removes 300 HP
 * per second from the unit itself, whether or not it is fighting. Update gates the attack and owns
 * both timers, which it copies to EnemyAttack each frame. Attack starts WaitDamage, which after a
 * delay scaled by attack interval deals PHYSICAL damage or spends a `mabitimes` charge. Start must
 * run first to cache components.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Suzhu : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;

    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;

    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;

    Coroutine attackcoroutine;

    public float attackdamagetime;

    public float atkmotivationtime;

    public float attackTimer;

    public float atkmotivationtimer;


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

        if (enemy.faction == FACTION.BLUE)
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

        // Cancels a pending swing when `iszhanli` holds with a blocker. The early return below
        // then skips the rest of Update, including the HP drain, for that frame.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null) StopCoroutine(attackcoroutine);
            animator.SetTrigger("Xuanyun");
        }

        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive &&
           !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
           Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
            // WaitDamage yields before touching the timers, so these lines set them for now. About
            // 0.01 seconds later it sets `attackTimer` back to the full `currentATI` and scales
            // the motivation timer.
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

        // At 60 frames per second this is about 5 HP a frame. It writes `currentHP` directly
        // rather than going through TakeDamage, and it keeps running while stunned.
        enemy.currentHP -= Time.deltaTime * 300f;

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

    void Attack()
    {
        // This sound plays when the swing starts, and `audioSource` plays on the hit.
        audioSource2.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));


    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // Example: `currentATI` 1 and `BASEATI` 2 halve `atkmotivationtime`.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);

        // The target captured at swing start is checked only after the delay.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectlittle, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                audioSource.Play();
            }
            // A positive `mabitimes` spends one charge on TriggerShockEffect in place of the hit.
            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }
            
        }
        else
        {
            // If the target is destroyed or dead, "Xuanyun" plays and the cooldowns clear so a new
            // swing can start on the next eligible frame.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }

    }

}
