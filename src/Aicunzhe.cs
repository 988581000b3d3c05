/*
 * Drives one unit's basic attack cycle. Start caches the sibling Enemy, EnemyAttack, EnemyMove and
 * EnemyBUFF components and the Animator on the spine object. Update then decides each frame
 * whether to start an attack on enemyMove.closestTarget. Each attack runs as the WaitDamage
 * coroutine, which plays the Attack trigger, spawns daoguang part-way through and then deals magic
 * damage equal to currentATK. attackTimer and atkmotivationtimer are written by both Update and
 * the coroutine, and are copied to EnemyAttack every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 技能系统：艾尊哲 - 武装指挥
/// 负责攻击逻辑，连接 Unity Animator，并通过 Coroutine 控制动画节奏。
/// </summary>
public class Aicunzhe : MonoBehaviour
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
    /// Handle of the running WaitDamage coroutine, kept so Update can stop just that attack when
    /// iszhanli and a BlockUnit interrupt it.
    /// </summary>
    private Coroutine attackcoroutine;

    public float attackdamagetime;
    public float atkmotivationtime;

    public float attackTimer;

    public float atkmotivationtimer;




    // 道光预制体和生成比例
    public GameObject daoguang;
    /// <summary>
    /// Fraction of the damage delay spent before daoguang spawns; e.g. 0.4 with attackdamagetime 1
    /// spawns it at 0.4 s and deals damage 0.6 s later, at base attack speed.
    /// </summary>
    [Range(0f, 1f)]
    public float atkeffectrate;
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
        // isxuanyun or isdongjie cancels any attack in flight and clears both timers, so an attack
        // can start again once the state ends.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }

        // While the cooldown runs, iszhanli with a BlockUnit aborts the current attack and fires
        // Xuanyun; attackTimer drops to zero but atkmotivationtimer keeps counting.
        if (attackTimer > 0f && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if(attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        // Range is the straight-line distance to closestTarget against currentATDS plus 0.4; e.g.
        // currentATDS 1.5 allows attacks up to just under 1.9 units. The unit's own grid cell must
        // not be an obstacle.
        if (enemy.alive && 
            enemyMove.closestTarget != null && 
            enemyMove.closestTarget.GetComponent<Enemy>().alive &&
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null) 
            {
                return;
            }
            if (attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
            {
                Attack();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;

            }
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



        // The local alive flag makes the death cleanup run once, on the first frame Enemy.alive is
        // false.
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
    /// 2. 等待到动画帧 + 道光资料时间点
    /// 3. 实例化道光
    /// 4. 对目标造成伤害
    /// </summary>
    private IEnumerator WaitDamage(float time, GameObject target)
    {

        // After the pause the animator runs at BASEATI / currentATI and every wait is multiplied
        // by currentATI / BASEATI; e.g. BASEATI 1 and currentATI 2 give speed 0.5 and double both
        // delays.
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        



        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);

        InsDaoguang();

        yield return new WaitForSeconds(time * (1f - atkeffectrate) * enemy.currentATI / enemy.BASEATI);

        



        // A null or dead target fires Xuanyun and clears all timers, including EnemyAttack's
        // copies, so Update may attack again on its next check.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            // While mabitimes is above zero, the hit is replaced by TriggerShockEffect and one
            // count is spent instead of dealing damage.
            if(enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectpurple, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
                audioSource.Play();
            }
            if(enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes -= 1;
                yield return null;
            }
        }
        else
        {
            animator.SetTrigger("Xuanyun");
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }
    private void InsDaoguang()
    {
        if (daoguang != null)
        {
            GameObject dgInstance = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            if (enemyMove.closestTarget != null)
            {
                // daoguang spawns at this unit and takes the sign of the spine's x scale as its
                // facing, but only while closestTarget still exists.
                if (spine.transform.localScale.x > 0)
                {
                    dgInstance.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    dgInstance.transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }
    }

}
