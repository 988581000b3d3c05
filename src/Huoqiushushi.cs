/*
 * Runs a caster unit that casts a fireball skill driven by SP. Each frame the SP cap is set to 5,
 * or to 6 while a blocking unit exists. When SP falls to zero, Skill refills it, plays the skill
 * animation and starts WaitIns. WaitIns spawns a fireball of the same faction after skillinstime
 * and refills SP again at skillmotivationtime. Update also handles the timer countdown, its copy
 * into EnemyAttack, and the stun, death and animator-speed steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Huoqiushushi : MonoBehaviour
{
    //组件
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;

    public List<GameObject> target;
    public bool alive;

    // 攻击相关
    Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer = 0f;
    public float atkmotivationtimer = 0f;

    //技能相关
    public EnemySP enemysp;
    /// <summary>
    /// Seconds from Skill to the fireball spawn; WaitIns subtracts it from skillmotivationtime for
    /// its second wait.
    /// </summary>
    public float skillinstime;
    public float skillmotivationtime;
    public GameObject fireball;
    public AudioSource audioSource;
    public AudioSource audioSource2;

    private void Start()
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

        //targetlist
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }

        //技能
        enemysp = gameObject.AddComponent<EnemySP>();
        enemysp.sptype = SPtype.AUTO;
        // SP starts at 3, below both caps, and Skill fires only once it reaches zero.
        enemysp.SP = 3;

    }


    void Update()
    {
        // The cap is reapplied every frame, so it follows the blocker, and it is the value Skill
        // and WaitIns refill SP to.
        if (enemyMove.BlockUnit == null)
        {
            enemysp.MaxSP = 5;
        }
        else
        {
            enemysp.MaxSP = 6;
        }
        // Skill runs before the stun check below. On a stunned frame, the StopAllCoroutines that
        // follows cancels WaitIns and no fireball spawns, though SP has already been refilled.
        if (enemysp.SP <= 0 && enemy.alive)
        {
            Skill();
        }

        //检查硬直
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }
        // Here only the timer is zeroed and Xuanyun plays; no coroutine is stopped.
        if (attackTimer > 0 && enemy.iszhanli == true && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            animator.SetTrigger("Xuanyun");
        }

        // 更新计时器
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

        // 检查是否死亡
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        //检查是否眩晕
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }
    }
    void Skill()
    {
        audioSource.Play();
        atkmotivationtimer = skillmotivationtime;
        // Refilling at once keeps Update from calling Skill again on the next frame while the cast
        // is under way.
        enemysp.SP = enemysp.MaxSP;

        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Skill");
        enemyMove.SetClip();
        StartCoroutine(WaitIns(skillinstime, enemyMove.closestTarget));



    }
    IEnumerator WaitIns(float time,GameObject target)
    {
        yield return new WaitForSeconds(time);
        audioSource2.Play();
        GameObject fire = Instantiate(fireball, gameObject.transform.position, Quaternion.identity);
        // The fireball takes this unit's faction and is registered in battletokens, not in the
        // faction lists.
        fire.GetComponent<Enemy>().faction = enemy.faction;
        EnemyManager.Instance.battletokens.Add(fire);

        // For example, skillinstime 0.5 and skillmotivationtime 2 spawn the fireball at 0.5 s and
        // refill SP at 2 s.
        yield return new WaitForSeconds(skillmotivationtime - skillinstime);
        enemysp.SP = enemysp.MaxSP;
    }
    


    // 具体攻击
    void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));

    }

    //增加动画资源不符时加速和减速
    IEnumerator WaitDamage(float time,GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = (atkmotivationtime * enemy.currentATI) / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds((time) * enemy.currentATI / enemy.BASEATI);
        //检查目标是否存活
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);

            }
            if (enemy.mabitimes > 0)
            {
                animator.SetTrigger("Xuanyun");
                enemy.mabitimes--;
                yield return null;
            }

        }
        else
        {
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            //如果第一个激励计时器判断错误，则重置第二个激励计时器
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }


}
