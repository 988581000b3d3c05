/*
 * Runs a melee unit that deals magic damage and, once on death, sets currentHP to 0 on one random
 * unit of the opposing faction. Update starts WaitDamage through Attack when the closest target is
 * valid and within currentATDS + 0.4, then counts the timers down and mirrors them into
 * EnemyAttack. WaitDamage waits for a hit point scaled by attack speed, then deals the damage or
 * spends a mabitimes charge. The death check comes last in Update and is guarded by iseffect, so
 * Kill runs once.
 */
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using b = System.ValueTuple<UnityEngine.GameObject, Enemy, EnemyMove>;

public class Men : MonoBehaviour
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
    public bool iseffect;//是否触发死亡
    public AudioSource audioSource;//攻击音效
    public AudioSource audioSource2;//攻击音效
    public AudioSource audioSource3;//攻击音效
    void Start()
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
        // StopAllCoroutines ends the running WaitDamage, so the swing in progress never hits. The
        // timers are zeroed so a new attack can start once both flags clear.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0f;
        }
        // Setting attackTimer to 0 means this cancels each swing once, and the check below then
        // returns before a new one starts while the block remains.
        if ((attackTimer > 0) && (enemy.iszhanli))
        {
            if (enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                if (attackcoroutine != null)
                {
                    StopCoroutine(attackcoroutine);
                }
                animator.SetTrigger("Xuanyun");
            }
        }
        // The 0.4 margin widens reach past currentATDS. This unit's own grid cell must also not be
        // an obstacle.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if ((enemy.iszhanli) && (enemyMove.BlockUnit != null))
            {
                return;
            }
            else
            {
                Attack();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
            }
        }
        if (attackTimer > 0.0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0f)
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
        // This reads currentHP directly and is separate from the alive handling above.
        if (enemy.currentHP <= 0 && !iseffect)
        {
            iseffect = true;
            Kill();
        }
    }
    void Kill()
    {
        audioSource3.Play();
        EnemyManager.Instance.nocheck = 2;
        // The Count check keeps an empty list from being indexed. The integer Range excludes its
        // max, so any index from 0 to Count-1 can be chosen. The victim only has currentHP set to
        // 0; no damage call is made.
        if (enemy.faction == FACTION.BLUE&& EnemyManager.Instance.RedEnemies.Count > 0)
        {
            EnemyManager.Instance.RedEnemies[UnityEngine.Random.Range(0, EnemyManager.Instance.RedEnemies.Count)].GetComponent<Enemy>().currentHP = 0;
        }
        if (enemy.faction == FACTION.RED && EnemyManager.Instance.BlueEnemies.Count > 0)
        {
            EnemyManager.Instance.BlueEnemies[UnityEngine.Random.Range(0, EnemyManager.Instance.BlueEnemies.Count)].GetComponent<Enemy>().currentHP = 0;
        }
    }
    void Attack()//进入攻击
    {
        // This sound plays as the attack starts; audioSource2 plays later, at the hit.
        audioSource.Play();
        enemyMove.SetClip();
        animator.SetBool("IsMoving", false);
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));//开始协程
    }
    IEnumerator WaitDamage(float time, GameObject target)
    {
        // For this first 0.01 s, the values Update set stay in place before these scaled ones
        // replace them.
        yield return new WaitForSeconds(0.01f);
        animator.SetTrigger("Attack");//播放攻击动画
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.speed = enemy.BASEATI / enemy.currentATI;//调整动画速度
        // Example: time 0.4, currentATI 1.5 and BASEATI 1 wait 0.6 s while the animation runs at
        // about 0.67 speed.
        yield return new WaitForSeconds(time * (enemy.currentATI / enemy.BASEATI));
        // The target is only checked after the wait, so one that died or was destroyed during it
        // gets the whiff branch.
        if (target != null && target.GetComponent<Enemy>().alive)//判定目标是否存在
        {
            if ((enemy.iszhanli) && (enemyMove.BlockUnit != null))//有障碍物
            {
                attackTimer = 0;//直接取消攻击
                // The coroutine ends here, so the magic hit below does not happen.
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();//获取是否有挂载Enemy脚本
            // For a non-negative count, one branch runs per swing: at 0 the hit lands, and above 0
            // one charge is spent with no damage dealt.
            if (enemy.mabitimes == 0)//检查麻痹次数
            {
                audioSource2.Play();
                Instantiate(EnemyManager.Instance.damageeffectpurple, target.transform.position + new Vector3(0,0.3f,0.3f), Quaternion.identity);//伤害数字
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);//魔法伤害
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
}
