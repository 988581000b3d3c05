/*
 * Drives a ranged unit built on the same Enemy, EnemyBUFF, EnemyAttack and EnemyMove components.
 * Each frame, Update decides whether a shot may start and keeps the attack countdowns in step with
 * EnemyAttack. Attack gathers units from EnemyMove's target list that are in range and whose
 * BlockUnit is this object, ranks them, and passes the first to WaitInstantiate. After the scaled
 * wind-up, that coroutine spawns a SuliaoBullet carrying the shooter, aim point, target and attack
 * value, unless the shot is cancelled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using System.Linq;
public class Sakazinu : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;

    public List<GameObject> target;
    public bool alive = true;

    /// <summary>
    /// Handle of the latest WaitInstantiate run, so Update can stop just that shot when the unit
    /// becomes blocked.
    /// </summary>
    private Coroutine attackcoroutine = null;

    public float attackdamagetime;//攻击多久后出现伤害
    public float atkmotivationtime;//攻击发力倒计时(秒)

    public float attackTimer;    //攻击间隔计时器
    public float atkmotivationtimer;    //攻击发力倒计时器

    /// <summary>
    /// Reused on every Attack: cleared, refilled with in-range candidates, then replaced by the
    /// ranked list.
    /// </summary>
    public List<GameObject> enemies;

    public GameObject Bullet;

    public GameObject inspoint;

    public AudioSource audioSource;

    public AudioClip audioClip;
    // Start is called before the first frame update
    void Start()
    {
        // Only one clip is used, so it is assigned once here.
        audioSource.clip = audioClip;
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

    // Update is called once per frame
    void Update()
    {
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Ends any pending shot and zeroes both timers, so a shot can begin as soon as
            // isxuanyun and isdongjie clear.
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }

        if (attackTimer > 0f && enemy.iszhanli)
        {
            if (enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                if (attackcoroutine != null)
                {
                    StopCoroutine(attackcoroutine);
                }
                animator.SetTrigger("Xuanyun");
            }
        }
        // This gate uses currentATDS with no 0.4 margin, so the closest target must be strictly
        // inside currentATDS even though the candidate scan in Attack allows 0.4 more.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable
            && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli)
            {
                if (enemyMove.BlockUnit != null)
                {
                    // Returning here skips the countdown, the EnemyAttack sync and the death check
                    // for this frame.
                    return;
                }
            }
            // Attack sets attackTimer itself, so nothing is assigned after the call.
            Attack();
        }

        if (attackTimer > 0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }

        enemyAttack.attackTimer = attackTimer;//将攻击的计时器传给EnemyAttack.cs中的变量attackTimer
        enemyAttack.atkmotivationtimer = atkmotivationtimer;//发力计时传给atkmotivationtimer

        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    private void Attack()
    {
        //播放动画
        enemyMove.SetClip();
        // Timers are set before the candidate scan; atkmotivationtimer takes atkmotivationtime
        // unscaled, and animator speed becomes BASEATI / currentATI.
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
        // The loop variable hides the enemy field, which is why the range check reads this.enemy.
        foreach(GameObject enemy in enemyMove.target)
        {
            if(enemy == null)
            {
                continue;
            }
            // Candidates must be within currentATDS + 0.4 and neither isUntargetable nor isYinni;
            // null entries are skipped.
            if(Vector3.Distance(enemy.transform.position, transform.position)<= this.enemy.currentATDS+0.4f && !enemy.GetComponent<Enemy>().isUntargetable && !enemy.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(enemy);
            }
        }
        // With no candidate, every timer goes back to zero, so Update tries again on the next
        // frame.
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }

        animator.SetBool("IsMoving", false);//播放动画
        animator.SetTrigger("Attack");//播放动画
        audioSource.Play();
        // Keeps only units whose BlockUnit is this boss; if none remain, no shot is fired.
        enemies = enemies.Select(enemyGameObject => new
        {
            GameObject = enemyGameObject,
            EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
            EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
        })
            .Where(x => x.EnemyComponent != null) // 先过滤没有Enemy组件的对象
            .Where(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject) // 然后过滤EnemyMoveComponent，并应用特殊条件
            .OrderByDescending(x => x.EnemyComponent.isTaunt) // 按照isTaunt降序排序
            .ThenByDescending(x =>x.EnemyMoveComponent.level) // 相同isTaunt属性下按level降序排序
            .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, this.transform.position)) // 再按距离升序排序
            .Select(x => x.GameObject) // 最后提取GameObject
            .ToList(); // 转换回列表

        // When the ranking leaves no unit, the interval set above still runs, so the next shot
        // waits a full currentATI.
        if (enemies.Count > 0)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));//攻击到动作一半给目标扣血
        }
    }
    IEnumerator WaitInstantiate(float time,GameObject target)
    {
        // The wind-up scales with the interval: time 0.5 at currentATI 2 and BASEATI 1 waits 1 s.
        yield return new WaitForSeconds(time* enemy.currentATI / enemy.BASEATI);
        if (enemy.iszhanli)
        {
            if (enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // The shot is cancelled when the boss is blocked.
                yield break;
            }
        }
        // While mabitimes is above zero, the shot is replaced by the shock effect and one count is
        // used up.
        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                GameObject bullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                bullet.GetComponent<SuliaoBullet>().enemy = this.enemy;
                // The aim point is a Vector3 copied at firing time, 0.3 up and 0.3 along z from
                // the target; atk is currentATK at this moment.
                bullet.GetComponent<SuliaoBullet>().target = target.transform.position+ new Vector3(0, 0.3f, 0.3f);
                bullet.GetComponent<SuliaoBullet>().targetenemy = target.GetComponent<Enemy>();
                bullet.GetComponent<SuliaoBullet>().atk = enemy.currentATK;
            }
            else
            {
                // A target that died or vanished during the wind-up zeroes all timers, so a new
                // shot can start on the next frame.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0f;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }
        if (enemy.mabitimes> 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
    }
}
