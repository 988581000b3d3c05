/*
 * Runs one unit's ranged attack. Each frame Update checks the unit's status flags and whether
 * EnemyMove's closest target can be attacked; if so it calls Attack. Attack gathers the foes in
 * range, ranks them and starts WaitInstantiate, which fires a WangqiushushiBullet at the
 * top-ranked foe after a delay scaled by attack interval. attackTimer gates the next attack and
 * atkmotivationtimer runs beside it; Update counts both down and copies them to EnemyAttack every
 * frame. Start must run first, because it caches the sibling components and copies the timing
 * values from EnemyAttack.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


public class Wangqiushushi : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    /// <summary>
    /// Filled in Start with the opposing faction's list from EnemyManager; Attack picks its foes
    /// from enemyMove.target, not from this list.
    /// </summary>
    public List<GameObject> target;
    public bool alive;
    Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    /// <summary>
    /// Reused buffer: cleared at the start of each Attack, then replaced by a new sorted list.
    /// </summary>
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;
    /// <summary>
    /// Splits the wind-up delay: this fraction passes before aeffect is shown, and the rest passes
    /// before the shot is fired.
    /// </summary>
    [Range(0f, 1f)]
    public float atkeffectrate;
    public GameObject aeffect;
    public AudioSource audioSource;

    void Start()
    {
        //添加音频源
        AudioManager.Instance.AddAudioSource(audioSource);
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = GetComponent<EnemyMove>();
        alive = true;
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;

        // If faction is neither BLUE nor RED, target is left unassigned.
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
        #region Debuff
        // While either flag is set, the timers are held at zero every frame and any pending shot
        // is cancelled, so an attack can start on the first frame after the flags clear.
        if (enemy.isxuanyun == true  || enemy.isdongjie == true)
        {
            this.StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        
        // Reacts to iszhanli while blocked during a cooldown: clears the cooldown, cancels the
        // pending shot and fires the Xuanyun trigger.
        if( attackTimer > 0 && enemy.iszhanli == true  && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if(attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        #endregion

        #region Attack
        // The 0.4 margin widens the reach: with currentATDS 2, a target closer than 2.4 can be
        // attacked. The unit's own grid cell must not be an obstacle.
        if(enemy.alive == true  && enemyMove.closestTarget!= null && enemyMove.closestTarget.GetComponent<Enemy>().alive == true &&
            PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(this.gameObject.transform.position)) == false  &&
            enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable == false &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, this.gameObject.transform.position) < enemy.currentATDS + 0.4f &&
            attackTimer <= 0 && enemy.isxuanyun == false && enemy.isdongjie == false)
        {
            // Returning here also skips the timer countdown and the death check for this frame.
            if (enemy.iszhanli == true  && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
        }
        #endregion

        #region 计时器
        // A timer can step slightly below zero; Update treats any value at or below zero as ready.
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
        #endregion

        // The local alive flag makes StopAllCoroutines run once, on the first frame after death.
        if (enemy.alive == false && alive == true)
        {
            alive = false;
            StopAllCoroutines();
        }
        // The animator stays frozen until Attack sets a new speed.
        if (enemy.isxuanyun == true || enemy.isdongjie == true)
        {
            animator.speed = 0;
        }
    }

    void Attack()
    {
        enemyMove.SetClip();
        // Scales playback to the current interval: with BASEATI 1 and currentATI 0.5, the speed is
        // 2.
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        #region 同时攻击的敌人数量以及内容
        enemies.Clear();
        foreach (var Enemy in enemyMove.target)
        {
            if(Enemy == null)
            {
                continue;
            }
            // Uses the same 0.4 margin as Update, but with <=, and also skips foes whose isYinni
            // is set.
            if (Vector3.Distance(Enemy.transform.position, this.transform.position) <= enemy.currentATDS + 0.4f && Enemy.GetComponent<global::Enemy>().isUntargetable == false && Enemy.GetComponent<global::Enemy>().isYinni == false)
            {
                enemies.Add(Enemy);
            }
        }
        Debug.Log("敌人数量" + enemies.Count);
        //没有敌人就退出进入冷却
        if (enemies.Count == 0)
        {
            // With no valid foe, the timers are cleared so Update tries again on the next frame.
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }
        animator.SetBool("IsMoving", false);

        animator.SetTrigger("Attack");
        audioSource.Play();
        // Foes blocked by this unit come first, then those with isTaunt, then the nearest. For
        // example, a blocked foe at distance 2.0 comes before an unblocked foe at 1.0.
        enemies = enemies
                  .Select(enemyGameObject => new
                  {
                      GameObject = enemyGameObject,
                      EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                      EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
                  })
                  .Where(x => x.EnemyComponent != null) // 筛选出含有Enemy组件的对象
                  .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == this.gameObject) // 被自己阻挡的对象优先
                  .ThenByDescending(x => x.EnemyComponent.isTaunt) // 然后按照isTaunt从高到低排序
                  .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)) // 然后按照与当前物体的距离从小到大排序
                  .Select(x => x.GameObject) // 选择排序后的GameObject
                  .ToList();
        #endregion
        #region 朝定位器射击
        // Only enemies[0] is shot, whatever the count.
        if (enemies.Count == 1)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
            return;
        }
        if (enemies.Count >= 2)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
        #endregion
    }

    IEnumerator WaitInstantiate(float time, GameObject target)
    {
        #region 攻击时间
        // The total delay is time*currentATI/BASEATI. With time 0.5, atkeffectrate 0.4 and equal
        // intervals, aeffect appears after 0.2s and the shot follows 0.3s later.
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        //生成特效
        aeffect.SetActive(true);
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        //如果晕眩
        if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            // The shot is cancelled and nothing is fired.
            yield break;
        }
        #endregion

        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive == true)
            {
                // The bullet aims 0.3 up and 0.3 forward from the target's position, and its
                // damage is currentATK as read at firing time.
                GameObject quanbuBullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                quanbuBullet.GetComponent<WangqiushushiBullet>().enemy = enemy;
                quanbuBullet.GetComponent<WangqiushushiBullet>().targetenemy = target.GetComponent<Enemy>();
                quanbuBullet.GetComponent<WangqiushushiBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
                quanbuBullet.GetComponent<WangqiushushiBullet>().atk = enemy.currentATK;
            }
            else
            {
                // If the target died or is gone, the timers are cleared so Update can pick a new
                // target at once.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }
        #region 麻痹状态
        // Instead of the shot, the unit triggers the shock effect and uses up one mabitimes count.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
        #endregion
    }
}
