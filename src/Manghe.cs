/*
 * Runs a melee unit that, on death, spawns UnitCount random units for its own faction. The attack
 * path matches the other unit scripts. Update starts WaitDamage through Attack for a valid,
 * in-range closest target, then counts the timers down and mirrors them into EnemyAttack.
 * WaitDamage deals physical damage at a point scaled by attack speed or spends a mabitimes charge.
 * When currentHP reaches 0, Update sets isdie and starts one WaitInstantiate per unit. Each picks
 * a prefab from SelectRandomUnit's weighted tiers and posts that prefab's Icon to the faction's
 * MangheXianshi panel.
 */
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using b = System.ValueTuple<UnityEngine.GameObject, Enemy, EnemyMove>;

public class Manghe : MonoBehaviour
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
    public List<GameObject> Normals;//小怪1
    public List<GameObject> Elite;//小怪2
    public List<GameObject> Boss;//小怪3
    public List<GameObject> StrongBoss;//小怪4
    public List<GameObject> BigBoss;//小怪5
    public bool isdie;//判断死亡
    public int UnitCount;//召唤几个小怪
    public GameObject taowa;//套娃单位
    public GameObject icon;//死亡后生成的图标
    public GameObject reds;//红方死亡区
    public GameObject blues;//蓝方死亡区
    void Start()
    {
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
        // These are the panels WaitInstantiate posts each spawned unit's icon to.
        reds = UIManager.Instance.hongdanwei;
        blues = UIManager.Instance.landanwei;
        enemy.WaitDestroyTime = 1f;//死亡消失速度
    }
    void Update()
    {
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // StopAllCoroutines stops every coroutine on this component, including WaitInstantiate
            // spawns still in their 0.2 s wait.
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0f;
        }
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
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if ((enemy.iszhanli) && (enemyMove.BlockUnit != null))
            {
                return;
            }
            else
            {
                // attackTimer is set here so the next frame cannot start a second attack;
                // WaitDamage sets it again 0.01 s later.
                Attack();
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
        // isdie limits this to one batch. It sits after the one-time death stop above, so that
        // stop does not cancel these spawns when both run in the same frame. Every spawn waits the
        // same 0.2 s, so the units appear together.
        if (enemy.currentHP <= 0 && !isdie)//死亡后生成小怪
        {
            EnemyManager.Instance.inswait = 0.4f;
            isdie = true;
            for (int i = 0 ; i < UnitCount; i++)
            {
                StartCoroutine(WaitInstantiate(0.2f, SelectRandomUnit()));
            }
        }
    }
    GameObject SelectRandomUnit()
    {
        // The float Range includes both ends, so chance lies in [0, 1]. The bands give about 50%
        // Normals, 40% Elite or taowa, 8.5% Boss, 1% StrongBoss and 0.5% BigBoss.
        float chance = UnityEngine.Random.Range(0f, 1f);
        int num;
        if (chance >= 0 && chance < 0.5)
        {
            num = UnityEngine.Random.Range(0, Normals.Count);
            return Normals[num];
        }
        else if (chance >= 0.5 && chance < 0.9)
        {
            // The integer Range excludes its max, so num runs from 0 to Elite.Count and the extra
            // value selects taowa. Example: three Elite entries give taowa one in four of this
            // band, 10% overall. An empty Elite list always yields taowa.
            num = UnityEngine.Random.Range(0, Elite.Count + 1);
            if (num >= Elite.Count)
                return taowa;
            return Elite[num];
        }
        else if (chance >= 0.9 && chance < 0.985f)
        {
            num = UnityEngine.Random.Range(0, Boss.Count);
            return Boss[num];
        }
        else if (chance >= 0.985 && chance < 0.995f)
        {
            num = UnityEngine.Random.Range(0, StrongBoss.Count);
            return StrongBoss[num];
        }
        else
        {
            num = UnityEngine.Random.Range(0, BigBoss.Count);
            return BigBoss[num];
        }
    }
    void Attack()//进入攻击
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));//开始协程
    }
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");//播放攻击动画
        animator.speed = enemy.BASEATI / enemy.currentATI;//调整动画速度
        // Example: time 0.5, currentATI 2 and BASEATI 1 wait 1.0 s while the animation plays at
        // half speed.
        yield return new WaitForSeconds(time * (enemy.currentATI / enemy.BASEATI));
        // Only null is checked, not alive, so an existing but dead target still receives
        // TakeDamage.
        if (target != null)//判定目标是否存在
        {
            if ((enemy.iszhanli) && (enemyMove.BlockUnit != null))//有障碍物
            {
                attackTimer = 0;//直接取消攻击
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();//获取是否有挂载Enemy脚本
            if (enemy.mabitimes == 0)//检查麻痹次数
            {
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);//物理伤害
            }
            if (enemy.mabitimes > 0)//如果触发麻痹
            {
                enemy.TriggerShockEffect();//麻痹级数增加
                enemy.mabitimes--;
                yield return null;
            }
        }
        // This check is separate from the one above and reads closestTarget rather than the
        // captured target, so it can also run after a hit has landed.
        if (enemyMove.closestTarget == null)//目标被杀死，取消攻击时间并播放空挥动画
        {
            animator.SetTrigger("Xuanyun");//播放空挥动画
            attackTimer = 0;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    } 
    IEnumerator WaitInstantiate(float time, GameObject unit)
    {
        yield return new WaitForSeconds(time);
        // Each unit lands within 0.4 of this unit on x and z and takes this unit's faction before
        // it is registered with EnemyManager.
        GameObject unitGo = Instantiate(unit, transform.position + new Vector3(UnityEngine.Random.Range(-0.4f, 0.4f), 0f, UnityEngine.Random.Range(-0.4f, 0.4f)), Quaternion.identity);
        unitGo.GetComponent<Enemy>().faction = enemy.faction;
        EnemyManager.Instance.AddEnemy(unitGo, enemy.faction);
        if (enemy.faction == FACTION.RED)
        {
            // The icon is read from the prefab passed in, not from the spawned instance.
            reds.GetComponent<MangheXianshi>().AddNewUnit(unit.GetComponent<Enemy>().Icon);
        }
        else
        {
            blues.GetComponent<MangheXianshi>().AddNewUnit(unit.GetComponent<Enemy>().Icon);
        }
    }
}
