/*
 * Runs a unit that hits its closest target for physical damage and lowers the attack speed of
 * whatever unit blocks it. Each frame, Update handles stun and freeze, cancels the attack when
 * held while blocked, and starts an attack when in range. It then counts down the timers mirrored
 * into EnemyAttack, stops everything once on death, and applies the blocker debuff. The WaitDamage
 * coroutine resets the timers after 0.01 s, scales the animation by currentATI and deals damage
 * after the scaled damage time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Exingliu : MonoBehaviour
{
    #region 单位的变量

    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;//对应阵营的target
    public bool alive; //死亡
    /// <summary>
    /// Only the latest attack coroutine, kept so Update can stop it.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime; //攻击时间
    public float atkmotivationtime; //攻击动机时间
    public float attackTimer;
    public float atkmotivationtimer;
    /// <summary>
    /// The ExingliuBUFF this unit last added to a blocker.
    /// </summary>
    public ExingliuBUFF exingliuBUFF;
    public AudioSource audioSource;

    #endregion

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
        else if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
    }

    void Update()
    {
        // Stun or freeze stops the pending hit and clears both timers.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // Being held while blocked cancels a running cooldown and the pending hit, then plays
        // Xuanyun.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }

            animator.SetTrigger("Xuanyun");
        }
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive &&
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))
            && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f
            && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning skips the rest of Update this frame, including the countdown and the
            // blocker debuff.
            if (enemy.iszhanli && enemyMove.BlockUnit != null) return;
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
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;
        // The local alive flag makes this run once, on the frame the Enemy dies.
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
        // The ExingliuBUFF component marks a blocker as already debuffed, so its ATKSPDAD is
        // lowered by 0.8 once per blocker while that component stays on it.
        if (enemyMove.BlockUnit != null && enemyMove.BlockUnit.GetComponent<ExingliuBUFF>() == null)
        {
            exingliuBUFF = enemyMove.BlockUnit.AddComponent<ExingliuBUFF>();
            exingliuBUFF.iseffecct = true;
            enemyMove.BlockUnit.GetComponent<EnemyBUFF>().ATKSPDAD -= 0.8f;
        }
    }
    private void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    /// <summary>
    /// Waits 0.01 s, restarts the timers and the animation scaled by currentATI, then waits time ×
    /// currentATI / BASEATI before hitting. For example, time 0.4 with currentATI 2 and BASEATI 1
    /// hits 0.8 s later.
    /// </summary>
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            // If the unit is held while blocked at hit time, the hit is dropped and the cooldown
            // cleared.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0; yield break;
            }
            Enemy en = target.GetComponent<Enemy>();
            //无魔弹次数
            if (enemy.mabitimes == 0)
            {
                // Without a mabitimes charge, the target takes currentATK physical damage with the
                // yellow effect and sound; with a charge, the shock effect plays instead and one
                // charge is used.
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                en.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            // A lost target plays Xuanyun and zeroes all timers, so Update may pick a new target
            // next frame.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }

    }
}
