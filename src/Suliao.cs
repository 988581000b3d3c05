/*
 * Controls a ranged unit that, on start, gets DEFADNUM and MRADNUM buffs from EnemyBUFF and shows
 * `effect` until `effecttimer` runs out. Each frame Update checks `closestTarget` against range
 * and cooldown. Attack then ranks the opposing units in range, and WaitInstantiate fires a
 * SuliaoBullet at the first one after a delay scaled by attack interval. Update owns both timers
 * and copies them to EnemyAttack every frame. Start must run first to cache the components the
 * rest reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class Suliao : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;

    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;

    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;

    Coroutine attackcoroutine;

    public float attackdamagetime;

    public float atkmotivationtime;

    public float attackTimer;

    public float atkmotivationtimer;

    public List<GameObject> enemies;

    

    public GameObject Bullet;
    public GameObject inspoint;

    public GameObject effect;

    /// <summary>
    /// Counts down from 30 seconds set in Start. Update hides `effect` when it crosses zero.
    /// </summary>
    public float effecttimer;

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

        effect.SetActive(true);

        // Both buffs pass 30 as their second argument, the same span `effecttimer` uses for the
        // visible effect.
        enemyBUFF.AddBUFF(3000, 30f, BUFFTYPE.DEFADNUM);

        enemyBUFF.AddBUFF(95, 30, BUFFTYPE.MRADNUM);

        effecttimer = 30;
    }

    // Update is called once per frame
    void Update()
    {
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();

            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        // Cancels a pending shot when `iszhanli` holds with a blocker. The early return below then
        // skips the rest of Update for that frame.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null) StopCoroutine(attackcoroutine);
            animator.SetTrigger("Xuanyun");
        }

        // The trigger needs `closestTarget` strictly within `currentATDS`, while the candidate
        // filter in Attack allows 0.4 more.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive &&
           !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
           Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
            
            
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
     

        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }

        // The effect is hidden once, on the frame the timer crosses zero. The countdown also runs
        // while stunned.
        if (effecttimer > 0)
        {
            effecttimer -= Time.deltaTime;
            if (effecttimer <= 0)
            {
                effect.SetActive(false);
            }
        }
    }

    void Attack()
    {
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        // For example, `BASEATI` 2 and `currentATI` 1 give animation speed 2.
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
        foreach (GameObject target in enemyMove.target)
        {
            if (target != null && Vector3.Distance(target.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !target.GetComponent<Enemy>().isUntargetable && !target.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(target);
            }
        }

        // With no candidate the cooldowns are cleared so the next frame retries without playing an
        // animation.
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




        // Example: a unit blocked by this one is shot first even if a taunting unit is nearer.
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

        // The list cannot be empty here. The range filter already read the Enemy component of each
        // entry, so the Where step keeps them all.
        attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        
    }

    IEnumerator WaitInstantiate(float time, GameObject target)
    {
        // For example, time 0.4 with `currentATI` 1 and `BASEATI` 2 waits 0.2 seconds.
        yield return new WaitForSeconds(time * enemy.currentATI/enemy.BASEATI);

        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            yield break;
        }
        if (enemy.mabitimes == 0)
        {
            // The target is checked again at firing time. If it is gone or dead, "Xuanyun" plays
            // and the cooldowns reset so a new attack can start.
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                audioSource.Play();
                GameObject particleEffect = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                particleEffect.GetComponent<SuliaoBullet>().enemy = enemy;
                // The bullet aims at the target's position at this moment, raised by (0, 0.3,
                // 0.3), and also gets the target's Enemy component.
                particleEffect.GetComponent<SuliaoBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
                particleEffect.GetComponent<SuliaoBullet>().targetenemy = target.GetComponent<Enemy>();
                particleEffect.GetComponent<SuliaoBullet>().atk = enemy.currentATK;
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

        // A positive `mabitimes` spends one charge on TriggerShockEffect in place of the shot.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }


    }

    
}
