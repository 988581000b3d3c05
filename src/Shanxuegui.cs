/*
 * Runs a melee unit's attack cycle that picks its own target instead of hitting the closest one.
 * Update starts an attack when the closest target is alive, targetable and in range. Attack
 * gathers units from enemyMove.target that are in range, targetable and not isYinni, ranks them
 * and passes the first to WaitDamage. WaitDamage stretches its waits by currentATI/BASEATI and
 * spawns the slash effect partway through. A landed hit deals currentATK physical damage and
 * lowers the target's EnemyBUFF.DEFADNUM by 100. Control flags cancel the pending attack and
 * freeze the animator.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
public class Shanxuegui : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public System.Collections.Generic.List<GameObject> target;

    //能否攻击
    public bool alive;



    private Coroutine attackcoroutine = null;
    //出伤害的时间点
    public float attackdamagetime;
    //激活战意时间
    public float atkmotivationtime;
    //攻击计时器
    public float attackTimer;
    //激活战意计时器
    public float atkmotivationtimer;


    /*—————————————权能————————————————————————*/
    public List<GameObject> enemies;


    //特效出现的时间点
    [Range(0f, 1f)]
    public float atkeffectrate;
    //攻击时出现的刀光
    public GameObject daoguang;
    public AudioSource  audioSource;
    public AudioSource audioSource2;
    /// <summary>
    /// Registers both audio sources, caches sibling components, copies the attack timings from
    /// EnemyAttack once and picks the opposing faction's list.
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
        //受到控制技能
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Drops any pending WaitDamage, so no hit lands while isxuanyun or isdongjie is set.
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        //受到强制眩晕
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        //攻击逻辑
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && 
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && 
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && 
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS+0.4f && attackTimer <= 0 && 
            !enemy.isxuanyun && !enemy.isdongjie)
        {
            //只要被挡住就不攻击
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // Returning skips the rest of this frame, including the countdowns and the copies
                // into EnemyAttack.
                return;
            }
            Attack();
            attackTimer = enemy.currentATI;
            // Here atkmotivationtimer is scaled the same way WaitDamage scales it, so 0.5 s at
            // currentATI 2 over BASEATI 1 becomes 1 s.
            atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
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

        //对没有能力造成伤害的情况做处理
        if (enemy.alive == false && alive == true)
        {
            alive = false;
            // The local flag makes this run only once, after the Enemy dies.
            StopAllCoroutines();
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Freezes the animation; in this class only WaitDamage sets animator.speed again.
            animator.speed = 0;
        }
    }

    private void Attack()
    {
        audioSource.Play();
        //生成弓箭
        enemyMove.SetClip();

        //禁用移动动画
        animator.SetBool("IsMoving", false);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        // The candidate list is rebuilt from scratch on every attack.
        enemies.Clear();
        // The loop variable hides the enemy field, so the range check reads this.enemy for this
        // unit's own currentATDS.
        foreach (var enemy in enemyMove.target)
        {
            if (enemy != null && Vector3.Distance(enemy.transform.position, transform.position) <= this.enemy.currentATDS+0.4f && !enemy.GetComponent<Enemy>().isUntargetable && !enemy.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(enemy);
            }
        }

        // With no candidate in range, the timers and their EnemyAttack copies are zeroed and no
        // WaitDamage starts.
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }

        //优先攻击阻挡自己的敌人，其次嘲讽敌人，再次近敌
        this.enemies = this.enemies
                            .Select(enemyGameObject => new
                            {
                                GameObject = enemyGameObject,
                                EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                                EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
                            })
                            .Where(x => x.EnemyComponent != null)
                            .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject)
                            .ThenByDescending(x => x.EnemyComponent.isTaunt)
                            .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
                            .Select(x => x.GameObject)
                            .ToList();



        // The ranking drops entries that lack an Enemy component and uses distance only to break
        // ties. A distant unit whose BlockUnit is this unit still outranks a closer taunting one,
        // which outranks a nearer plain one.
        if (enemies[0] != null)
        {
            // The chosen unit stays fixed for this swing, even if it moves or others come closer.
            attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemies[0]));
        }
    }

    /// <summary>
    /// Example: time 0.6, atkeffectrate 0.25, currentATI 1 and BASEATI 1 give speed 1, the slash at
    /// about 0.16 s and the hit about 0.61 s after the call.
    /// </summary>
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        //播放攻击动画
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;

        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        //时间为动画时间的百分比（近战单位一般刚出手拿起武器动画）

        //创建特效
        InsDaoguang();
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);


        //对目标进行伤害
        if (target != null && target.GetComponent<Enemy>().alive)
        {


            // 攻击处判断受到强制眩晕
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }

            var targetScript = target.GetComponent<Enemy>();

            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectblue, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);

                targetScript.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);

                     

                // The reduction stacks, so two landed hits lower DEFADNUM by 200 in total.
                targetScript.gameObject.GetComponent<EnemyBUFF>().DEFADNUM -= 100f;
                audioSource2.Play();
            }

            // While mabitimes is above zero, the hit deals no damage and leaves DEFADNUM alone; it
            // triggers the shock effect and uses up one count instead.
            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }
        }
        else
        {
            // The target is gone or dead: the timers and their copies are zeroed, so the next
            // Update can try again at once.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }
    private void InsDaoguang()
    {
        if (daoguang != null)
        {
            GameObject daoguangInstantiate = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            // The slash follows the spine's facing, not the chosen target; with no closest target,
            // the prefab's own scale is kept.
            if (enemyMove.closestTarget != null)
            {
                if (spine.transform.localScale.x > 0)
                {
                    daoguangInstantiate.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    daoguangInstantiate.transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }
    }
}
