/*
 * Runs one unit's single-target attack, whose victim is chosen from all in-range units rather than
 * only closestTarget. Update starts a swing once closestTarget is valid and within currentATDS
 * plus 0.4. Attack then filters enemyMove.target by range and targetability and sorts the result
 * by blocking, taunt and distance. WaitDamage deals currentATK physical damage to the first entry
 * after enabling aeffect partway through the swing. The timers are shared with the coroutine and
 * copied into EnemyAttack every frame.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Famueyu : MonoBehaviour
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
    public float attackTimer;        // 攻击计时器
    public float atkmotivationtimer;
    /// <summary>
    /// Enabled at the atkeffectrate point of each swing.
    /// </summary>
    public GameObject aeffect;
    [Range(0, 1)] public float atkeffectrate; // 攻击前摇比

    public List<GameObject> enemies;

    public AudioSource audioSource;
    public AudioSource audioSource2;
    // Use this for initialization
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = GetComponent<EnemyMove>();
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
        // 眩晕时停止所有协程
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Cancels any pending hit and zeroes both timers so attacks resume as soon as the
            // state ends.
            this.StopAllCoroutines();

            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        // A swing in progress is cancelled when iszhanli and a BlockUnit coincide, and "Xuanyun"
        // plays.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                // 停止当前的协程
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // 检查是否有目标进入攻击范围
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable
            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(this.gameObject.transform.position))
            && Vector3.Distance(enemyMove.closestTarget.transform.position, this.gameObject.transform.position) < enemy.currentATDS + 0.4f
            && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning skips the countdown and the EnemyAttack copy for this frame.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            // 进行攻击
            Attack();
            // Overrides the unscaled atkmotivationtime set in Attack. For example, 0.5 with
            // currentATI 2 and BASEATI 1 gives 1.0.
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        }

        // 更新计时器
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

        // Runs once, on the first frame after enemy.alive turns false.
        if (!enemy.alive && alive)
        {
            alive = false;
            this.StopAllCoroutines();
        }
        // 眩晕时停止动画层
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    void Attack()
    {
        enemyMove.SetClip();

        animator.SetBool("IsMoving", false);
        // audioSource plays before the target search, so it sounds even when Attack then finds
        // nobody in range.
        audioSource.Play();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;

        enemies.Clear();
        foreach (GameObject target in enemyMove.target)
        {
            if (target == null)
            {
                continue;
            }

            // 敌人在攻击范围内时再添加到列表
            if (Vector3.Distance(target.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !target.GetComponent<Enemy>().isUntargetable && !target.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(target);
            }
        }
        // No unit qualifies: the timers and their EnemyAttack copies are reset here.
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }

        // Priority is units blocked by this unit, then isTaunt units, then the nearest; entries
        // without Enemy are removed.
        enemies = enemies
                    .Select(enemyGameObject => new
                    {
                        GameObject = enemyGameObject,
                        EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                        EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
                    })
                    .Where(x => x.EnemyComponent != null)
                    .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == this.gameObject)
                    .ThenByDescending(x => x.EnemyComponent.isTaunt)
                    .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
                    .Select(x => x.GameObject)
                    .ToList();
        if (enemies[0] != null)
        {
            attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemies[0]));
        }

    }

    /// <summary>
    /// The target is fixed at swing start. After 0.01 s the timers and animation are set from
    /// currentATI, and aeffect is enabled after time × atkeffectrate × currentATI / BASEATI. The
    /// hit resolves after the remaining share of that scaled time.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        aeffect.SetActive(true);
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        // A target destroyed or dead at impact plays "Xuanyun" and clears all timers.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // The hit is cancelled.
                yield break;
            }

            Enemy targetEnemy = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                // damageeffectyellow spawns 0.3 above and 0.3 along z from the target before
                // damage is applied.
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                targetEnemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                audioSource2.Play();
            }
            // While mabitimes is above zero, the swing runs TriggerShockEffect in place of damage
            // and decrements the count.
            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes -= 1;
                yield return null;
            }
        }
        else
        {
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }

}
