/*
 * Runs one unit's single-shot ranged attack each frame. Update counts down the attack timers and
 * calls Attack when the closest target is in range; Attack picks the highest-priority target and
 * starts WaitInstantiate, and that coroutine fires a PaoBullet at the target's position. The
 * Chutang object is shown for the shot and hidden one second later, or when the shot is cancelled.
 * While isxuanyun or isdongjie is set, or once the unit dies, every coroutine this component
 * started is stopped.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Unity.VisualScripting;
using UnityEngine;
using static Enemy;

public class PaoGod : MonoBehaviour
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
    /// Handle of the current shot, kept so Update can cancel it when the unit is blocked while
    /// iszhanli.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;
    public GameObject Chutang;
    public AudioClip audioClip;
    public AudioSource audioSource;

    void Start()
    {
        // The clip is assigned before the source is registered with AudioManager.
        audioSource.clip = this.audioClip;
        AudioManager.Instance.AddAudioSource(audioSource);

        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        alive = true;
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;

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

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Chutang is hidden here because stopping the coroutine skips its own hide step.
            StopAllCoroutines();
            Chutang.SetActive(false);
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // Being blocked while iszhanli during an attack cycle cuts it short: the pending shot
        // stops and the timer resets.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null) StopCoroutine(attackcoroutine);
            animator.SetTrigger("Xuanyun");
        }
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))
            && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning here ends Update for this frame, so the timers do not count down,
            // EnemyAttack is not updated and the animator pause below is skipped.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            else
            {
                Attack();
            }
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

        if (!enemy.alive)
        {
            if (alive)
            {
                alive = false;
                StopAllCoroutines();
            }
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    void Attack()
    {
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        // Example: BASEATI 1.5 and currentATI 3 give speed 0.5 and a doubled shot delay.
        animator.speed = enemy.BASEATI / enemy.currentATI;

        // 优化的目标筛选和排序逻辑
        enemies.Clear();
        foreach (var g in enemyMove.target)
        {
            // Candidates may be 0.4 units beyond currentATDS.
            if (g != null && Vector3.Distance(g.transform.position, transform.position) <= enemy.currentATDS + 0.4f &&
                !g.GetComponent<Enemy>().isUntargetable && !g.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(g);
            }
        }
        // With nothing to shoot, the timers are cleared so the next frame can try again.
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Attack");
        // The sound plays once for each attack that found targets, before the shot is fired.
        audioSource.Play();
        // Units this one blocks come first, then units with isTaunt, then the nearest; true sorts
        // before false in the descending orders.
        enemies = enemies.Select(enemyGameObject => new
        {
            GameObject = enemyGameObject,
            EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
            EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
        })
        .Where(x => x.EnemyComponent != null) // 过滤掉没有Enemy组件的对象
        .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject) // 先排被自己阻挡的对象
        .ThenByDescending(x => x.EnemyComponent.isTaunt) // 再按 isTaunt 降序排序
        .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)) // 然后按距离升序排序
        .Select(x => x.GameObject) // 最后选择包含GameObject的那个匿名类型
        .ToList();

        // Both branches shoot only enemies[0]; the rest of the list only affects the order.
        if (enemies.Count == 1)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
        else if (enemies.Count >= 2)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
    }
    private IEnumerator WaitInstantiate(float time, GameObject target)
    {
        // Example: time 0.6, currentATI 2 and BASEATI 1 give a wait of 1.2 s.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        Chutang.SetActive(true);
        // A bullet can only be fired while mabitimes is zero; a positive count is spent on
        // TriggerShockEffect instead.
        if (enemy.mabitimes == 0)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // The shot is cancelled.
                Chutang.SetActive(false);
                yield break;
            }
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                GameObject shootObj = GameObject.Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                shootObj.GetComponent<PaoBullet>().enemy = enemy;
                // PaoBullet gets a fixed position, where the target stands at this moment, and is
                // not given the target's Enemy.
                shootObj.GetComponent<PaoBullet>().target = target.transform.position;
                shootObj.GetComponent<PaoBullet>().atk = enemy.currentATK;
            }
            else
            {
                // If the target is gone or dead, the timers are cleared so Attack can pick a new
                // one next frame.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
        // Chutang stays visible one second after the shot, regardless of attack speed.
        yield return new WaitForSeconds(1);
        Chutang.SetActive(false);
    }
}
