/*
 * Runs a melee attack with splash damage for one unit. Update checks range, state and cooldown in
 * one condition and starts the WaitDamage coroutine. The coroutine plays the Attack trigger, shows
 * aeffect at three quarters of the delay and deals physical damage at the end. The hit lands on
 * the locked target at full currentATK and on nearby units from enemyMove.target at half. Timers
 * are shared between Update and the coroutine and mirrored to EnemyAttack each frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Baopochui : MonoBehaviour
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


    public GameObject effect;

    public float effecttimer;
    public GameObject aeffect;

    public AudioSource audioSource;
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
        attackdamagetime  = enemyAttack.attackdamagetime;
        alive = true;
        if(enemy.faction == FACTION.BLUE){
            target = EnemyManager.Instance.RedEnemies;
        }
        if(enemy.faction == FACTION.RED){
            target = EnemyManager.Instance.BlueEnemies;
        }
        
        
    }

    void Update()
    {
        // isxuanyun or isdongjie stops the attack coroutine and zeroes both timers; the animator
        // is frozen at the end of Update.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }

        // During cooldown, iszhanli with a BlockUnit stops the running attack and fires Xuanyun.
        if (attackTimer > 0f && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if(attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        // Every gate is combined here, including the cooldown and the isxuanyun and isdongjie
        // checks; range is currentATDS plus 0.4 from this unit to closestTarget.
        if (enemy.alive && 
            enemyMove.closestTarget != null && 
            enemyMove.closestTarget.GetComponent<Enemy>().alive &&
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f &&
            attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null) 
            {
                return;
            }
            Attack();
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;


        }
        if(attackTimer > 0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if(atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }

        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;



        // Death cleanup runs once, guarded by the local alive flag.
        if(!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }
    }

    /// <summary>
    /// 攻击总入口
    /// </summary>
    void Attack()
    {

        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();

        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));





    }

    /// <summary>
    /// 核心攻击协程：
    /// 1. 触发 Attack 动画
    /// 2. 等待到动画帧时间点
    /// 3. 激活攻击特效
    /// 4. 对目标及周围敌人造成伤害
    /// 5. 实例化命中特效
    /// </summary>
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        // Timers are set again after the pause, with atkmotivationtimer scaled by currentATI /
        // BASEATI; animator.speed scales inversely, e.g. BASEATI 1 and currentATI 2 give speed
        // 0.5.
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        



        // The delay split is fixed at 75 / 25 percent, both parts scaled by currentATI / BASEATI;
        // e.g. attackdamagetime 0.8 at double currentATI gives 1.2 s, then 0.4 s.
        yield return new WaitForSeconds(time * 0.75f * enemy.currentATI / enemy.BASEATI);

        aeffect.SetActive(true);

        yield return new WaitForSeconds(time * 0.25f * enemy.currentATI / enemy.BASEATI);

        

        // A null or dead target skips damage entirely; iszhanli with a BlockUnit also abandons the
        // hit and clears attackTimer.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            {
                if (enemy.iszhanli && enemyMove.BlockUnit != null)
                {
                    attackTimer = 0f;
                    yield break;
                }
                Enemy targetenemy = target.GetComponent<Enemy>();
                if(enemy.mabitimes == 0)
                {
                    targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                    Instantiate(effect, targetenemy.gameObject.transform.position, Quaternion.Euler(new Vector3(90f, 0f, 0f)));
                    effecttimer = 0f;
                    audioSource.Play();
                    // The splash check measures from the primary target, includes 1.3 units
                    // exactly and skips the primary itself; with currentATK 200, a neighbour at
                    // 1.0 takes 100 and one at 1.5 takes none.
                    foreach (GameObject target2 in enemyMove.target)
                    {
                        if (Vector3.Distance(targetenemy.gameObject.transform.position, target2.transform.position) <= 1.3f)
                        {
                            if(target2 != target)
                            {
                                target2.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK * 0.5f, DAMAGETYPE.PHYSICAL);
                            }
                        }
                    }
                }
                else
                {
                    // With mabitimes above zero the whole strike, splash included, becomes
                    // TriggerShockEffect and uses up one count.
                    enemy.TriggerShockEffect();
                    enemy.mabitimes -= 1;
                    yield return null;
                }
            }
        }
        // This reset depends only on closestTarget being null at the end, not on the target check
        // above, so it can follow a hit as well as a miss.
        if(enemyMove.closestTarget == null)
        {
            animator.SetTrigger("Xuanyun");
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }

}
