/*
 * Runs a ranged unit that fires a LuoBullet. Update calls Attack when the closest target is valid
 * and within currentATDS, counts the timers down and mirrors them into EnemyAttack. Attack filters
 * enemyMove.target by range and flags, then sorts the survivors into enemies. It passes the first
 * one to WaitInstantiate, which shows aeffect partway through the windup and then spawns and fills
 * in a bullet or spends a mabitimes charge. On the first frame any attack is counting down, a
 * one-time bonus adds 300 to DEFADNUM, and Talent removes it 20 seconds later.
 */
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using b = System.ValueTuple<UnityEngine.GameObject, Enemy, EnemyMove>;

public class Luo : MonoBehaviour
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
    public List<GameObject> enemies;
    public GameObject Bullet;//子弹预制体
    public GameObject inspoint;//生成子弹的生成点
    public GameObject aeffect;//瞄准特效预制体
    [Range (0, 1)]
    public float atkeffectrate;//抽搐比例
    public bool talent;//增幅效果
    public GameObject effect;//增幅及相关特效
    public AudioSource audioSource;//攻击音效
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
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
    }
    void Update()
    {
        // Stopping only attackcoroutine, rather than all coroutines, leaves a running Talent in
        // place.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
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
        // This check uses currentATDS without a margin, while Attack gathers targets up to
        // currentATDS + 0.4. So a unit up to 0.4 beyond the closest target can still be picked.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if ((enemy.iszhanli) && (enemyMove.BlockUnit != null))
            {
                return;
            }
            else
            {
                // Attack sets both timers itself, including the reset to 0 when no candidate is
                // found.
                Attack();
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
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
        }
        // talent is never cleared in this class, so the bonus fires once per lifetime, on the
        // first frame an attack is counting down.
        if ((attackTimer > 0.0f) && (talent == false))//检测天赋
        {
            talent = true;//天赋激活
            enemy.GetControlled(CONTROLTYPE.ZIFU, 20f);//给自己弄个20s的字符
            // The +300 is taken back by Talent after 20s. Stun, freeze or death stop only the
            // attack coroutine, so Talent still removes the bonus and the aura effect.
            enemyBUFF.DEFADNUM += 300;//防御加成
            StartCoroutine(Talent());//天赋效果协程
            effect.SetActive(true);//播放光环特效
        }
        if (enemy.isxuanyun || enemy.isdongjie)//眩晕冻结动画时间停止
        {
            animator.speed = 0;
        }
    }
    void Attack()
    {
        enemyMove.SetClip();
        // The timers are set before the scan so that an empty scan can zero them again below.
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
        // The loop variable shadows the enemy field, so the range reads this.enemy. Nulls are
        // skipped, and candidates must not be isUntargetable or isYinni.
        foreach (GameObject enemy in enemyMove.target)
        {
            if(enemy == null)
            {
                continue;
            }
            if (Vector3.Distance(enemy.transform.position, transform.position) <= this.enemy.currentATDS + 0.4f && !enemy.GetComponent<Enemy>().isUntargetable && !enemy.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(enemy);
            }
        }
        // With no candidate, both timers and EnemyAttack's copies return to 0 and no animation
        // plays, so the next Update can try again.
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
            return;
        }
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Attack");//播放攻击动画
        // Sorts units blocked by this unit first, then isTaunt units, then nearest. Example: A
        // blocking this unit at 2.0 and a taunting B at 1.0 put A first. With neither flag, the
        // nearer unit wins. Entries without an Enemy component are dropped.
        enemies = (from enemyGameObject in enemies
                  select new
                  {
                      GameObject = enemyGameObject,
                      EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                      EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
        } into x
                   where x.EnemyComponent != null
                   orderby x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject descending,
                           x.EnemyComponent.isTaunt descending,
                           Vector3.Distance(x.GameObject.transform.position, transform.position) ascending
                   select x.GameObject).ToList();
        // enemies is non-empty here: the empty case returned above, and every kept entry already
        // had its Enemy component read in the loop.
        attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
    }
    IEnumerator WaitInstantiate(float time,GameObject target)
    {
        // There is no 0.01 s lead-in here. The two waits split time by atkeffectrate and scale by
        // currentATI/BASEATI; for example, time 0.6, rate 0.5 and ratio 1 give 0.3 s then 0.3 s.
        yield return new WaitForSeconds(time * atkeffectrate * (enemy.currentATI / enemy.BASEATI));
        aeffect.SetActive(true);
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * (enemy.currentATI / enemy.BASEATI));
        if ((enemy.iszhanli) && (enemyMove.BlockUnit != null))//有障碍物
        {
            attackTimer = 0;//直接取消攻击
            // The coroutine ends here, so no bolt is fired.
            yield break;
        }
        // mabitimes is checked before the target, so a pending charge is spent even when the
        // target has died.
        if (enemy.mabitimes == 0)//检查麻痹次数
        {
            if (target != null && target.GetComponent<Enemy>().alive)//判定目标存在而且还活着
            {
                audioSource.Play();
                GameObject bulletGo = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                bulletGo.GetComponent<LuoBullet>().enemy = enemy;
                // The aim point is fixed now, raised 0.3 in y and z. The bullet also receives the
                // target's Enemy and the ATK at the moment of firing.
                bulletGo.GetComponent<LuoBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
                bulletGo.GetComponent<LuoBullet>().targetenemy = target.GetComponent<Enemy>();//获取是否有挂载Enemy脚本
                bulletGo.GetComponent<LuoBullet>().atk = enemy.currentATK;
            }
            else//目标被杀死，播放空挥动画，取消攻击时间
            {
                animator.SetTrigger("Xuanyun");//播放空挥动画
                attackTimer = 0;//取消攻击时间和动机时间
                atkmotivationtimer = 0f;
                enemyAttack.atkmotivationtimer = 0f;
                enemyAttack.attackTimer = 0f;
            }
        }
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();//麻痹级数增加
            enemy.mabitimes--;
            yield return null;
        }
    }
    IEnumerator Talent()
    {
        // The 20 s wait matches the 20 passed to GetControlled when the bonus starts.
        yield return new WaitForSeconds(20);
        enemyBUFF.DEFADNUM -= 300;//防御去除
        effect.SetActive(false);//关闭特效
    }
}
