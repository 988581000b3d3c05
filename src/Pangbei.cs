/*
 * Runs one ranged unit's combat each frame: it counts down attack and skill cooldowns, fires
 * bullets at up to four sorted targets per attack, and casts a close-range area skill. Update is
 * the entry point. It calls Attack when the closest target is in range and the attack timer has
 * run out, and calls Skill when the skill timer is spent and a target is within 0.8 units. Attack
 * schedules WaitInstantiate coroutines and keeps their handles in attackcoroutines so Update can
 * cancel them. Skill schedules WaitDamage and WaitSkillEffect. When isxuanyun or isdongjie is set,
 * or the unit dies, every coroutine this component started is stopped.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Enemy;

public class Pangbei : MonoBehaviour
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
    /// Holds one handle per target slot so Update can stop pending shots; Attack fills slots 0 to
    /// n-1 for n targets, up to four, overwriting earlier handles.
    /// </summary>
    private Coroutine[] attackcoroutines = new Coroutine[4];
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;
    public float skilldamagetime;
    public float skilltimer;
    public GameObject skilleffect;
    public GameObject kuangbao;
    /// <summary>
    /// Set once when HP first falls to half; it guards the one-time attack-speed bonus in Update.
    /// </summary>
    public bool talent;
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
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        alive = true;
        // The skill hits this list, which holds the opposite faction's units; for any other
        // faction it keeps whatever was assigned in the Inspector.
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
        // Skill is tried only while the closest target is within 0.8 units and the cooldown is
        // spent; if Skill returns early, skilltimer stays at zero, so it is retried next frame.
        if (enemyMove.closestTarget != null && enemy.alive)
        {
            if (skilltimer <= 0)
            {
                if (Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < 0.8f)
                {
                    Skill();
                }
            }
        }

        // Halts pending shots, skill damage and the skill effect, and clears both timers so an
        // attack can start as soon as the condition ends.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            skilleffect.SetActive(false);
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // Being blocked while iszhanli during an attack cycle aborts the cycle: every pending shot
        // is cancelled and the timer reset.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            animator.SetTrigger("Xuanyun");
            if (attackcoroutines[0] != null) StopCoroutine(attackcoroutines[0]);
            if (attackcoroutines[1] != null) StopCoroutine(attackcoroutines[1]);
            if (attackcoroutines[2] != null) StopCoroutine(attackcoroutines[2]);
            if (attackcoroutines[3] != null) StopCoroutine(attackcoroutines[3]);
        }

        // Needs a live, targetable closest target inside currentATDS, this unit's own grid cell
        // not an obstacle, a spent attack timer, and neither isxuanyun nor isdongjie.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))
            && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // A blocked stance unit does not attack this frame; the timer countdowns and the
            // half-health check below still run.
            if (!(enemy.iszhanli && enemyMove.BlockUnit != null))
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
        // Mirrors the timers into EnemyAttack every frame so it always holds the current values.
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
        // The skill cooldown pauses while isxuanyun but keeps running during isdongjie.
        if (skilltimer > 0 && !enemy.isxuanyun)
        {
            skilltimer -= Time.deltaTime;
        }
        // Fires once: at or below half of BASEHP the kuangbao object is shown and 40 is added to
        // ATKSPDADNUM; talent keeps the bonus from stacking.
        if (enemy.currentHP <= enemy.BASEHP * 0.5f && !talent)
        {
            kuangbao.SetActive(true);
            talent = true;
            enemyBUFF.ATKSPDADNUM += 40;
        }
        // Runs after Attack may have set animator.speed, so the animation stays frozen while
        // either flag holds.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    /// <summary>
    /// Starts an attack cycle: it resets cooldowns, scales animation speed, gathers targets, then
    /// schedules one shot per target, up to four.
    /// </summary>
    void Attack()
    {
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        // Example: BASEATI 2 and currentATI 1 give speed 2, which matches the halved shot delay in
        // WaitInstantiate.
        animator.speed = enemy.BASEATI / enemy.currentATI;

        // 优化的目标筛选和排序逻辑
        enemies.Clear();
        // Candidates may be 0.4 units beyond currentATDS, a looser range than the check in Update.
        foreach (var g in enemyMove.target)
        {
            if (g != null && Vector3.Distance(g.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !g.GetComponent<Enemy>().isUntargetable && !g.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(g);
            }
        }
        // With nothing to shoot, both timers are zeroed here and in EnemyAttack so Update can try
        // again next frame instead of waiting a full cycle.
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
        // Bools sort true first in descending order, so units this one blocks come first, then
        // units with isTaunt, then the nearest; the ordering is stable, so ties keep list order.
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

        // Each branch starts one coroutine per target, slot i for enemies[i]; five or more targets
        // still get only four shots.
        if (enemies.Count == 1)
        {
            attackcoroutines[0] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
        else if (enemies.Count == 2)
        {
            attackcoroutines[0] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
            attackcoroutines[1] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[1]));
        }
        else if (enemies.Count == 3)
        {
            attackcoroutines[0] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
            attackcoroutines[1] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[1]));
            attackcoroutines[2] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[2]));
        }
        else if (enemies.Count >= 4)
        {
            for (int i = 0; i < 4 && i < enemies.Count; i++)
            {
                attackcoroutines[i] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[i]));
            }
        }
    }
    /// <summary>
    /// Deals 1000 magic damage after skilldamagetime to every opposite-faction unit within 1.8
    /// units that is targetable and not isYinni, then starts the visual and a 10 second cooldown.
    /// </summary>
    void Skill()
    {
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            return;
        }
        foreach (GameObject _target in target)
        {
            if (Vector3.Distance(_target.transform.position, gameObject.transform.position) <= 1.8f && !_target.GetComponent<Enemy>().isUntargetable && !_target.GetComponent<Enemy>().isYinni)
            {
                StartCoroutine(WaitDamage(skilldamagetime, _target));
            }
        }
        StartCoroutine(WaitSkillEffect());
        skilltimer = 10;
    }

    /// <summary>
    /// Waits the wind-up scaled by currentATI / BASEATI, then fires one bullet at target unless the
    /// unit is blocked while iszhanli or mabitimes is above zero.
    /// </summary>
    private IEnumerator WaitInstantiate(float time, GameObject target)
{
    // Example: time 0.5, currentATI 1 and BASEATI 2 give a wait of 0.25 s.
    yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);

    if (enemy.iszhanli && enemyMove.BlockUnit != null)
    {
        attackTimer = 0;
        // The shot is cancelled and nothing is fired.
        yield break;
    }

    // A bullet is fired only when mabitimes is zero; otherwise the shot is replaced by one
    // TriggerShockEffect and one count is used up.
    if (enemy.mabitimes == 0)
    {
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            audioSource.Play();
            GameObject shootObj = GameObject.Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
            shootObj.GetComponent<PangbeiBullet>().enemy = enemy;
            shootObj.GetComponent<PangbeiBullet>().targetenemy = target.GetComponent<Enemy>();
            // The bullet aims at a point offset 0.3 up and 0.3 along z from the target's position.
            shootObj.GetComponent<PangbeiBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
            shootObj.GetComponent<PangbeiBullet>().atk = enemy.currentATK;
        }
        else
        {
            // A dead or destroyed target ends the cycle: timers are cleared so a new target can be
            // attacked at once, even if other shots of this cycle are still pending.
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
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(time);
        if (target != null)
        {
            target.GetComponent<Enemy>().TakeDamage(enemy, 1000, DAMAGETYPE.MAGIC);
        }
    }

    /// <summary>
    /// Example: skilldamagetime 1.5 shows the effect at 1.0 s and hides it at 1.75 s, after the
    /// damage lands at 1.5 s.
    /// </summary>
    private IEnumerator WaitSkillEffect()
    {
        yield return new WaitForSeconds(skilldamagetime * 2f/3f);
        skilleffect.SetActive(true);
        audioSource2.Play();
        yield return new WaitForSeconds(skilldamagetime/2f);
        skilleffect.SetActive(false);
    }
}
