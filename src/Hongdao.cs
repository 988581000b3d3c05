/*
 * Runs one unit's melee attack loop each frame. Update decides whether an attack may start, Attack
 * launches the WaitDamage coroutine that lands the hit after a delay scaled by attack interval,
 * and Update counts the timers down and mirrors them into EnemyAttack. Start has to run before
 * Update, since it caches the sibling Enemy, EnemyAttack, EnemyMove and EnemyBUFF components and
 * the animator on enemy.spine. When HP first drops to half of BASEHP, Talent raises ATKAD once and
 * the effect object is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Hongdao : MonoBehaviour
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
    /// Handle of the latest WaitDamage run, kept so Update can stop that pending hit alone when the
    /// unit is held and blocked.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    public bool isTalentEffected;
    public GameObject effect;
    public AudioSource audioSource;
    public AudioClip audioClip;
    void Start()
    {
        audioSource.clip = audioClip;    
        AudioManager.Instance.AddAudioSource(audioSource);
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        // Timing values are copied once here, so later changes on EnemyAttack are not picked up.
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        alive = true;
        
        // Each faction reads the other side's list; any other faction leaves target unset.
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
        // While isxuanyun or isdongjie is set, every coroutine, including a pending hit, is
        // cancelled and both timers are zeroed each frame, so an attack can begin as soon as the
        // flags clear.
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
        // An attack starts only when the closest target is alive and targetable, this unit is not
        // on an obstacle grid cell, the timer has run out and the distance is under range plus
        // 0.4; for example, currentATDS 1.5 allows up to 1.9.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && 
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable 
            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))
            && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0.0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning here also skips the countdown, the EnemyAttack sync, the half-HP check and
            // the death check for this frame.
            if (enemy.iszhanli && enemyMove.BlockUnit != null) return;
            Attack();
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
        // For example, BASEHP 1000 triggers this at 500 or less, and the flag keeps it to once.
        if (enemy.currentHP <= enemy.BASEHP * 0.5f && !isTalentEffected)
        {
            Talent();
            isTalentEffected = true;
            effect.SetActive(true);
        }
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        // Runs last so a frozen state overrides the speed set by WaitDamage in the same frame.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }
    }
    private void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    /// <summary>
    /// Waits 0.01 s, restarts the timers, then scales animation speed and hit delay by currentATI /
    /// BASEATI. With time 0.5, BASEATI 1 and currentATI 1.5, the animator runs at about 0.67 and
    /// the hit lands 0.75 s later. The target is captured when the attack starts, so a new
    /// closestTarget does not redirect it.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {
        //防止暂离吃重重置后的攻击
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);

        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy enemy1 = target.GetComponent<Enemy>();
            // With no mabitimes charges the hit deals currentATK physical damage; with charges
            // left one is used and only the shock effect plays. The count is checked before the
            // decrement, so a single hit never takes both branches.
            if (enemy.mabitimes == 0)
            {
                audioSource.Play();
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                enemy1.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            // 播放Xuanyun动画
            animator.SetTrigger("Xuanyun");
            // 设置timer为0，允许被动移动
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }
    private void Talent()
    {
        enemyBUFF.ATKAD += 1.8f;
    }
}
