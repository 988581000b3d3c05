/*
 * Gives one unit a single-target ranged attack with a two-stage wind-up. Update counts down the
 * attack timers and calls Attack when the closest target is in range; Attack chooses the
 * top-priority target and starts WaitInstantiate, which first shows aeffect and later fires a
 * QiaokeliBullet. While isxuanyun or isdongjie holds, coroutines are stopped and timers cleared
 * every frame; on death, coroutines are stopped once.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Enemy;

public class Qiaokelichong : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    public GameObject aeffect;
    [Range(0, 1)]
    public float atkeffectrate;
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;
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

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // Being blocked while iszhanli during a cycle cancels the pending shot and resets the
        // timer.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null) StopCoroutine(attackcoroutine);
            animator.SetTrigger("Xuanyun");
        }
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))
            && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Update returns here, so this frame skips the timer countdowns, the EnemyAttack sync
            // and the animator pause.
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
        // The sound plays before the target check, so it also plays when Attack finds no one and
        // returns.
        audioSource.Play();
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        // Animation speed rises as currentATI falls below BASEATI.
        animator.speed = enemy.BASEATI / enemy.currentATI;

        // 优化的目标筛选和排序逻辑
        enemies.Clear();
        // The range allows 0.4 units of slack past currentATDS.
        foreach (var g in enemyMove.target)
        {
            if (g != null && Vector3.Distance(g.transform.position, transform.position) <= enemy.currentATDS + 0.4f &&
                !g.GetComponent<Enemy>().isUntargetable && !g.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(g);
            }
        }
        // With nothing in range, both timers are cleared so the next frame can retry.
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
        // Units this one blocks come first, then units with isTaunt, then the nearest.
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

        // Only enemies[0] is shot.
        attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
    }

    private IEnumerator WaitInstantiate(float time, GameObject target)
    {
        // Example: time 1, atkeffectrate 0.3 and currentATI equal to BASEATI: aeffect appears at
        // 0.3 s and the shot follows at 1.0 s.
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        aeffect.SetActive(true);
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        // This is checked only after both waits, so the block can cancel a shot whose aeffect is
        // already shown.
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            // The shot is cancelled and nothing is fired.
            yield break;
        }
        // A bullet is fired only when mabitimes is zero; a positive count is spent on one
        // TriggerShockEffect.
        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                GameObject shootObj = GameObject.Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                shootObj.GetComponent<QiaokeliBullet>().enemy = enemy;
                // The aim point is the target's position offset 0.3 up and 0.3 along z.
                shootObj.GetComponent<QiaokeliBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
                shootObj.GetComponent<QiaokeliBullet>().targetenemy = target.GetComponent<Enemy>();
                shootObj.GetComponent<QiaokeliBullet>().atk = enemy.currentATK;
            }
            else
            {
                // If the target is dead or missing, the timers are cleared so a new attack can
                // start next frame.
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
    }
}
