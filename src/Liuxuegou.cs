/*
 * Runs one melee unit's attack loop on top of the shared Enemy, EnemyMove and EnemyAttack
 * components. Each frame, Update checks whether the closest target is alive, targetable and in
 * range. If so, it starts WaitDamage through Attack. It then counts both timers down and mirrors
 * them into EnemyAttack. WaitDamage times the swing by the ratio of current to base attack
 * interval and spawns daoguang through InsDaoguang partway through. At the damage point it either
 * deals physical damage and attaches or refreshes a LiuxuegouDot, or spends one mabitimes charge
 * instead.
 */
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using b = System.ValueTuple<UnityEngine.GameObject, Enemy, EnemyMove>;

public class Liuxuegou : MonoBehaviour
{
    public Enemy enemy;//UNIT基本属性
    public EnemyBUFF enemyBUFF;//单位增益减益管理
    public EnemyAttack enemyAttack;//UNIT攻击组件
    public GameObject spine;//模型Spine表现
    public UnityEngine.Animator animator;//模型动画控制
    public EnemyMove enemyMove;//UNIT移动组件
    public List<GameObject> target;//攻击目标
    public bool alive;//死亡判断
    Coroutine attackcoroutine;//攻击伤害协程
    public float attackdamagetime;//攻击伤害判断点
    public float atkmotivationtime;//动机点
    public float attackTimer;
    public float atkmotivationtimer;
    [Range(0, 1)]
    public float atkeffectrate;//抽搐比例
    public GameObject daoguang;//刀光预制体
    public GameObject effect;//触发效果
    public AudioSource audioSource;//攻击音效
    public AudioSource audioSource2;//攻击音效
    /// <summary>
    /// The timing values are copied from EnemyAttack once, so later changes there are not seen
    /// here. The opposing faction's list is taken by reference. A faction other than BLUE or RED
    /// leaves target as set in the inspector.
    /// </summary>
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
    void Update()
    {
        // StopAllCoroutines ends the running WaitDamage, so a swing in progress deals no damage.
        // Zeroing the timers lets a new attack start once both flags clear.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0f;
        }
        // A running swing is cancelled when iszhanli is set and a BlockUnit exists. Setting
        // attackTimer to 0 makes this run once per swing.
        if ((attackTimer > 0) && (enemy.iszhanli))
        {
            if (enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                if(attackcoroutine != null)
                {
                    StopCoroutine(attackcoroutine);
                }
                animator.SetTrigger("Xuanyun");
            }
        }
        // The 0.4 margin widens reach past currentATDS. For example, currentATDS 1.5 accepts a
        // target at 1.8 but not at 1.9. This unit's own grid cell must also not be an obstacle.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if ((enemy.iszhanli) && (enemyMove.BlockUnit != null))
            {
                // Returning here also skips the countdown and the EnemyAttack sync below for this
                // frame.
                return;
            }
            else
            {
                Attack();
                // Set at once so the next frame cannot start a second attack; WaitDamage sets both
                // timers again 0.01 s later.
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
            }
        }
        if (attackTimer > 0.0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if(atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;
        if (enemy.alive == false && alive == true)
        {
            alive = false;
            StopAllCoroutines();
        }//死亡
        if (enemy.isxuanyun || enemy.isdongjie)//眩晕冻结动画时间停止
        {
            animator.speed = 0;
        }
    }
    void Attack()//进入攻击
    {
        audioSource.Play();
        enemyMove.SetClip();
        animator.SetBool("IsMoving", false);
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));//开始协程
    }
    IEnumerator WaitDamage(float time,GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");//播放攻击动画
        // Animation speed is the inverse of the interval ratio. Example: BASEATI 1 and currentATI
        // 2 give speed 0.5. With time 0.5 and atkeffectrate 0.4, the waits below are 0.4 s then
        // 0.6 s, a 1.0 s windup.
        animator.speed = enemy.BASEATI / enemy.currentATI;//调整动画速度
        yield return new WaitForSeconds(time * atkeffectrate * (enemy.currentATI / enemy.BASEATI));
        InsDaoguang();
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * (enemy.currentATI / enemy.BASEATI));
        // The target is only checked at the damage point, so one that died during the windup takes
        // the whiff branch.
        if (target != null && target.GetComponent<Enemy>().alive)//判定目标是否存在而且还活着
        {
            if ((enemy.iszhanli) && (enemyMove.BlockUnit != null))//有障碍物
            {
                attackTimer = 0;//直接取消攻击
                // The coroutine ends here, so no damage is applied.
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();//获取是否有挂载Enemy脚本
            // For a non-negative count, exactly one of the next two blocks runs. At 0 the hit and
            // dot land; above 0, one charge is spent and nothing is dealt.
            if (enemy.mabitimes == 0)//检查麻痹次数
            {
                Instantiate(EnemyManager.Instance.damageeffectred, target.transform.position + new Vector3(0, 0.5f, 0.3f), Quaternion.identity);//伤害数字
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);//物理伤害
                audioSource2.Play();
                // A repeat hit keeps the existing dot component and only resets its duration.
                if (targetenemy.gameObject.GetComponent<LiuxuegouDot>() == null)
                {
                    targetenemy.gameObject.AddComponent<LiuxuegouDot>().Initialized(effect);
                }
                else
                {
                    targetenemy.gameObject.GetComponent<LiuxuegouDot>().duration = 10;//重置持续时间不重置层数
                }
            }
            if (enemy.mabitimes > 0)//如果触发麻痹
            {
                enemy.TriggerShockEffect();//麻痹级数增加
                enemy.mabitimes--;
                yield return null;
            }
        }
        else//目标被杀死，取消攻击时间并播放空挥动画
        {
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }
    /// <summary>
    /// Spawns at this unit's position. When a closest target exists, the prefab is mirrored on x to
    /// match the sign of the Spine model's scale; otherwise it keeps its own scale.
    /// </summary>
    void InsDaoguang()
    {
        if (daoguang != null)
        {
            GameObject dao = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            if (enemyMove.closestTarget != null)
            {
                if (spine.transform.localScale.x > 0)
                {
                    dao.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    dao.transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }
    }
}
