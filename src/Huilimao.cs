/*
 * Drives one melee unit's attack loop each frame. When the closest target is alive, targetable,
 * within currentATDS plus 0.4 and the attack timer has run out, it starts a timed swing. Once SP,
 * which each landed hit raises by one, reaches 2 and a blocking unit exists, it starts a dash
 * skill instead. Update owns both timers, counts them down and copies them into EnemyAttack.
 * WaitDamage scales animation speed and hit delay by currentATI over BASEATI. WaitFlash hits the
 * blocker, moves the unit and clears the flags Skill set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Huilimao : MonoBehaviour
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
    public GameObject daoguang;
    [Range(0f,1f)]
    public float atkeffectrate;

    //技能相关
    public GameObject skilleffect;

    //发怒
    public EnemySP enemysp;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;

    /// <summary>
    /// Start reads Enemy, EnemyAttack and EnemyMove from this GameObject and the Animator from
    /// Enemy.spine, so all must be present. The two timing constants are copied once, so later
    /// changes to EnemyAttack's values are not seen here.
    /// </summary>
    private void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);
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
            // target points at the manager's opposing-faction list itself rather than a copy; a
            // faction other than BLUE or RED leaves it null.
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }

        //发怒
        enemysp = gameObject.AddComponent<EnemySP>();
        enemysp.sptype = SPtype.ATK;
        enemysp.MaxSP = 2;

    }


    void Update()
    {
        //检查硬直
        if (enemy.isxuanyun||enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }
        // While iszhanli is set and a blocking unit exists, a pending swing is cancelled: the
        // timer is cleared, the last started WaitDamage is stopped and Xuanyun plays.
        if (attackTimer > 0 && enemy.iszhanli == true && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        // 攻击
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {

                if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
                {
                    return;
                }
                // Below 2 SP a normal attack starts; at 2 SP with no blocking unit neither branch
                // runs, so the unit holds its attack until a blocker appears while the timers keep
                // counting down.
                if (enemysp.SP < 2)
                {
                    Attack();
                    attackTimer = enemy.currentATI;
                    atkmotivationtimer = atkmotivationtime;
                    return;
                }
                else if (enemysp.SP >= 2 && enemyMove.BlockUnit != null)
                {
                    // Skill reads BlockUnit at once to fix the dash direction, which is why this
                    // branch requires a blocker; SP is emptied afterwards so the next skill needs
                    // two more hits.
                    Skill();
                    attackTimer = enemy.currentATI;
                    atkmotivationtimer = atkmotivationtime;
                    enemysp.SP = 0;
                }


            
        }

        // 更新攻击计时器
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }

        //更新激励计时器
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



    // 具体攻击
    void Attack()
    {
        audioSource.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
        
    }
    //放大招，冲向阻挡单位
    void Skill()
    {
        enemy.isinvincible = true;
        enemy.isxuanyunkangkangxing = true;
        enemy.isdongjiekangxing = true;
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Skill");
        Vector3 direction = (enemyMove.BlockUnit.transform.position - gameObject.transform.position).normalized;
        StartCoroutine(WaitFlash(direction));
    }

    /// <summary>
    /// After Skill, 0.3 s pass before the blocker takes currentATK. After 0.5 s more the effect
    /// shows and the unit moves 1.7 units along the direction fixed at the start. After a final 0.2
    /// s the three flags are cleared, 1.0 s in all. If StopAllCoroutines halts this earlier, the
    /// flags stay set.
    /// </summary>
    IEnumerator WaitFlash(Vector3 direction)
    {
        audioSource3.Play();
        yield return new WaitForSeconds(0.3f);
        if (enemyMove.BlockUnit != null && enemyMove.BlockUnit.GetComponent<Enemy>() != null)
        {
            enemyMove.BlockUnit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
        }
        yield return new WaitForSeconds(0.5f);
        skilleffect.SetActive(true);
        gameObject.transform.position += direction*1.7f;
        animator.SetTrigger("Skill");
        yield return new WaitForSeconds(0.2f);
        enemy.isinvincible = false;
        enemy.isxuanyunkangkangxing = false;
        enemy.isdongjiekangxing = false;
    }

    //增加动画资源不符时加速和减速
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // Both timers are set again after the 0.01 s delay, with the motivation time scaled to the
        // current interval: atkmotivationtime 1, currentATI 2 and BASEATI 1 give 2.
        atkmotivationtimer = (atkmotivationtime * enemy.currentATI) / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The wind-up is split by atkeffectrate. With time 0.5, rate 0.4 and the ratio 2, the
        // slash appears after 0.4 s and the hit lands 0.6 s later, while the animator runs at 0.5
        // speed.
        yield return new WaitForSeconds((time*atkeffectrate)* enemy.currentATI / enemy.BASEATI);

        InsDaoguang();

        yield return new WaitForSeconds((time * (1f- atkeffectrate)) * enemy.currentATI / enemy.BASEATI);

        //检查目标是否存活
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // The swing is cancelled, so no hit lands and no SP is charged.
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            
            // A hit lands only when mabitimes is zero; a positive count instead triggers the shock
            // effect and uses one charge, so that swing deals no damage and adds no SP.
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectknife, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                audioSource2.Play();
                //充能
                enemysp.AddSP(1);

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
            // A target that died or was destroyed during the swing ends it; zeroing the local
            // timers and the EnemyAttack copies lets the next attack start on the following frame.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            //如果第一个激励计时器判断错误，则重置第二个激励计时器
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }

    void InsDaoguang()
    {
        if (daoguang != null)
        {

            GameObject guang = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            if (enemyMove.closestTarget != null)
            {
                // The slash copies the spine's facing, flipping on x when the spine's x scale is
                // not positive; with no closest target it keeps the prefab's scale.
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
