/*
 * Drives one unit's combat each frame. It attacks the unit in `enemyMove.BlockUnit` in melee, or
 * otherwise fires a projectile at the best-ranked opposing unit in range, and coroutines deliver
 * the hit after a delay. Update owns `attackTimer` and `atkmotivationtimer`, counts them down and
 * copies both onto EnemyAttack every frame, while the attack paths reset them. Start must run
 * first because it caches the sibling components that every other method reads. Once HP drops to
 * half of `BASEHP`, a one-time boost raises `ATKAD` and shows `effect`.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class Suigu : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;

    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;

    public EnemyMove enemyMove;
    /// <summary>
    /// Start fills this with the other faction's list, but the range search in RangedAttack
    /// iterates `enemyMove.target` instead.
    /// </summary>
    public List<GameObject> target;
    public bool alive;

    /// <summary>
    /// Holds the latest attack coroutine so Update can stop just that one when `iszhanli` is set
    /// while blocked.
    /// </summary>
    Coroutine attackcoroutine;

    public float attackdamagetime;

    public float atkmotivationtime;

    public float attackTimer;

    public float atkmotivationtimer;

    /// <summary>
    /// Rebuilt on each ranged attack and sorted so that index 0 is the unit the shot aims at.
    /// </summary>
    public List<GameObject> enemies;


    public GameObject Bullet;
    public GameObject inspoint;

    public bool isTalentEffected = false;

    public GameObject effect;

    public GameObject daoguang;

    public GameObject damageeffect;

    /// <summary>
    /// At 0 the next melee swing plays "Attack", and after that "Attack2". It is reset only when a
    /// ranged attack is chosen.
    /// </summary>
    public int blockattacktimes;

    /// <summary>
    /// Set when the last attack was melee, so Update can play "Quit" when that cooldown ends with
    /// no live blocker.
    /// </summary>
    public bool isblockattack;

    public float BlockAttackDamagetime;

    public float BlockAttackMotimationTime;

    public AudioSource audioSource;
    public AudioSource audioSource2;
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
        // These timings are copied once, so later changes on EnemyAttack are not picked up.
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        alive = true;

        // If the faction is neither BLUE nor RED, `target` keeps whatever value it already had.
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }

        animator.SetBool("Talent", false);

        blockattacktimes = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // While `isxuanyun` or `isdongjie` is set, pending hits and shots are cancelled and both
        // timers are zeroed, so an attack can start on the first frame both flags clear.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();

            attackTimer = 0;
            atkmotivationtimer = 0;
        }

       // Cancels an attack in progress when `iszhanli` holds with a blocker. The check below then
       // returns early, which skips the rest of Update for that frame, including the countdown,
       // talent and death checks.
       if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null) StopCoroutine(attackcoroutine);
            animator.SetTrigger("Xuanyun");
        }

        // The 0.4 added to `currentATDS` is slack on the range. The unit's own grid cell must also
        // not be an obstacle, and the cooldown must have run out.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive &&
           !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
           Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            // Attack runs WaitDamage up to its first yield straight away, so the two lines below
            // overwrite the timers WaitDamage just set. The motivation timer ends at
            // `BlockAttackMotimationTime`, unscaled.
            if (enemyMove.BlockUnit != null)
            {
                Attack();
                isblockattack = true;
                attackTimer = enemy.currentATI;
                atkmotivationtimer = BlockAttackMotimationTime;
            }
            else
            {
                // RangedAttack sets its own timers, or zeroes them when no unit qualifies.
                RangedAttack();
                isblockattack = false;
                blockattacktimes = 0;
            }
        }

        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
            // Fires once, on the frame a melee cooldown crosses zero with the blocker gone or
            // dead. The null test runs first, so GetComponent is never called on a missing
            // blocker.
            if ((attackTimer <= 0 && isblockattack) && (enemyMove.BlockUnit == null || !enemyMove.BlockUnit.GetComponent<Enemy>().alive))
            {
                animator.SetTrigger("Quit");
            }
        }
        if (atkmotivationtimer > 0)
        {
            atkmotivationtimer -= Time.deltaTime;
        }
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;
        // Example: with `BASEHP` 1000 this fires once `currentHP` reaches 500. The flag keeps it
        // to a single boost.
        if(enemy.currentHP <= enemy.BASEHP * 0.5f && !isTalentEffected)
        {
            Talent();
            isTalentEffected = true;
            effect.SetActive(true);
        }

        // The local `alive` latch makes the coroutine shutdown on death happen only once.
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Within this class, speed is set back only when the next attack starts, at
            // RangedAttack or WaitDamage.
            animator.speed = 0f;
        }
    }

    void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        // The swing is aimed at `closestTarget`, which is not necessarily the blocker.
        attackcoroutine = StartCoroutine(WaitDamage(BlockAttackDamagetime, enemyMove.closestTarget));
    }

    void InsDaoguang()
    {
        // The slash is mirrored on x to face the target. With no target it keeps the prefab's
        // scale.
        GameObject particleEffect = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
        if (enemyMove.closestTarget != null)
        {
            if (enemyMove.closestTarget.transform.position.x > gameObject.transform.position.x)
            {
                particleEffect.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                particleEffect.transform.localScale = new Vector3(-1, 1, 1);
            }
        }
    }

    void RangedAttack()
    {


        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        // Playback scales with attack speed. For example, `BASEATI` 2 and `currentATI` 1 give
        // speed 2, so the clip fits the shorter interval.
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
        foreach (GameObject target in enemyMove.target)
        {
            if (target != null && Vector3.Distance(target.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !target.GetComponent<Enemy>().isUntargetable && !target.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(target);
            }
        }

        // With no candidate the cooldown is cleared, so the next frame tries again and no
        // animation plays.
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }

        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Attack3");




        // Example: a taunting unit 3 away ranks above a non-taunting one 1 away, unless the nearer
        // one is blocked by this unit.
        enemies = enemies
    // 使用 Select 创建投影结果并保持对 GameObject、Enemy 和 EnemyMove 组件的引用
    .Select(enemyGameObject => new
    {
        GameObject = enemyGameObject,
        EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
        EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
    })
    // 使用 Where 过滤掉那些没有 Enemy 组件的项
    .Where(x => x.EnemyComponent != null)
    // 使用 OrderByDescending 将 EnemyMove 组件存在且 BlockUnit 是当前游戏对象的项排在前面
    .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject)
    // 使用 ThenByDescending 按 IsTaunt(isTaunt == 1优先) 属性降序排序
    .ThenByDescending(x => x.EnemyComponent.isTaunt)
    // 使用 ThenBy 按照距离升序排序
    .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
    // 使用 Select 选择最终结果中的 GameObject
    .Select(x => x.GameObject)
    // 使用 ToList 转换为列表
    .ToList();

        
        // Only the top-ranked unit receives a shot.
        if (enemies.Count == 1)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
        else if(enemies.Count >= 2)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }

    }

    IEnumerator WaitInstantiate(float time, GameObject target)
    {
        // The delay shrinks with the animation. For example, time 0.5 with `currentATI` 1 and
        // `BASEATI` 2 waits 0.25 seconds.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);

        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            yield break;
        }

        // The bullet gets the target's position at firing time as a Vector3, along with the
        // shooter and its current attack.
        if(enemy.mabitimes == 0 && target != null)
        {
            audioSource2.Play();
            GameObject particleEffect = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
            particleEffect.GetComponent<SuiguBullet>().enemy = enemy;
            particleEffect.GetComponent<SuiguBullet>().target = target.transform.position;
            particleEffect.GetComponent<SuiguBullet>().atk = enemy.currentATK;
        }

        // A positive `mabitimes` spends one charge on TriggerShockEffect in place of the shot.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }


    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        // The short wait runs before the animation trigger, after the timers above are set.
        yield return new WaitForSeconds(0.01f);

        if (blockattacktimes == 0)
        {
            animator.SetTrigger("Attack");
            blockattacktimes++;
        }
        else
        {
            animator.SetTrigger("Attack2");
        }

        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The slash appears 0.15 seconds before damage. For example, time 0.6 at ratio 1 spawns
        // the slash at 0.45 seconds and deals damage at 0.6 seconds.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI - 0.15f);
        InsDaoguang();
        yield return new WaitForSeconds(0.15f);

        // If the target is destroyed or dead by now, "Xuanyun" plays and the cooldowns clear so a
        // new attack can start at once.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();

            if (enemy.mabitimes == 0)
            {
                audioSource.Play();
                Instantiate(damageeffect, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
            }

            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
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

    /// <summary>
    /// Called only through Update's one-time guard, so the 0.5 `ATKAD` increase is not stacked.
    /// </summary>
    void Talent()
    {
        enemyBUFF.ATKAD += 0.5f;
        animator.SetBool("Talent", true);
    }
}
