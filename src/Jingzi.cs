/*
 * Drives one ranged unit's combat each frame. Update checks EnemyMove's closest target and either
 * starts the SP skill or a normal attack, then counts down the timers it shares with EnemyAttack.
 * A normal attack picks one blocked enemy, and the WaitInstantiate coroutine shows aeffect and
 * then spawns a JingziBullet. The skill runs through WaitSkill, which fires one bullet with
 * isdouble set, refills SP and adds an attack-speed bonus that Update removes 20 seconds later.
 * The isxuanyun and isdongjie flags stop every coroutine and clear the timers and skill flags.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Jingzi : MonoBehaviour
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
    /// Handle of the latest normal-attack coroutine, so Update can stop just that one when iszhanli
    /// holds with a BlockUnit.
    /// </summary>
    Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    /// <summary>
    /// Seconds until the next normal attack may start. It is set to currentATI per attack and to
    /// 999 during the skill, which keeps Update's attackTimer &lt;= 0 check false.
    /// </summary>
    public float attackTimer;
    public float atkmotivationtimer;
    /// <summary>
    /// True from Skill until WaitSkill finishes, blocking normal attacks for the whole skill.
    /// </summary>
    public bool isxuli;
    public float skilldamagetime;
    public EnemySP enemysp;
    /// <summary>
    /// Seconds left on the skill's attack-speed bonus. When it crosses zero, Update subtracts the
    /// 100 added by WaitSkill and clears isEffect.
    /// </summary>
    public float skillduration;
    public GameObject skilleffect;
    public GameObject aeffect;
    /// <summary>
    /// Fraction of the hit delay spent before aeffect is shown; the remainder passes before the
    /// bullet spawns.
    /// </summary>
    [Range(0, 1f)]
    public float atkeffectrate;
    public bool isEffect;
    /// <summary>
    /// Scratch list rebuilt on every Attack call; after filtering it holds the candidate targets in
    /// priority order.
    /// </summary>
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    // Start is called before the first frame update
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        // Enemy.spine must already be set when this runs, since the Animator is read from it.
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        alive = true;
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        // The SP component is added at runtime with SP 10 of MaxSP 35. The skill needs SP at or
        // below 0, so the first skill waits until SP has dropped from 10.
        enemysp = gameObject.AddComponent<EnemySP>();
        enemysp.SP = 10;
        enemysp.sptype = SPtype.AUTO;
        enemysp.MaxSP = 35f;
        // The assignment stores a reference to EnemyManager's list for the opposite faction, not a
        // copy, so later changes to that list show here.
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
        // Runs before the skill and attack checks, so a unit under either flag starts nothing this
        // frame. It also cancels a skill in progress, and because SP is not restored, the skill
        // can start again once the flags clear.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            isxuli = false;
            isEffect = false;
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // The skill fires only when SP has run down to zero, a live targetable enemy is within
        // range plus 0.4, the unit is not stunned or frozen, and no skill is already active;
        // isEffect stays true until the speed buff expires.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive&&!enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&!PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && enemysp.SP <= 0 && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && !isEffect && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Skill sets attackTimer to 999 and isxuli, so the normal-attack check below fails in
            // this same frame.
            Skill();
            isEffect = true;
        }
        // While iszhanli holds with a BlockUnit, an attack still in its wind-up is cancelled
        // before it hits, and Xuanyun is triggered.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !isxuli && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // This return also skips the rest of Update for the frame: timer countdowns, the
                // copy to EnemyAttack, the skill-duration countdown and the death check.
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
        // Copied after the countdown so EnemyAttack's fields hold this frame's values.
        enemyAttack.attackTimer = this.attackTimer;
        enemyAttack.atkmotivationtimer = this.atkmotivationtimer;
        if (skillduration > 0)
        {
            skillduration -= Time.deltaTime;
            if(skillduration <= 0)
            {
                enemyBUFF.ATKSPDADNUM -= 100f;
                isEffect = false;
            }
        }
        // The local alive flag makes the coroutine stop happen once, on the first frame after
        // Enemy.alive turns false.
        if (!enemy.alive&&alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        // Freezes the animation; the next Attack call sets animator.speed again from the attack
        // interval.
        if (enemy.isxuanyun||enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }
    void Skill()
    {
        if (enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }
        audioSource2.Play();
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Skill");
        attackTimer = 999f;
        isxuli = true;
        // The target is captured now; if it is destroyed during the wait, no skill bullet is
        // fired.
        StartCoroutine(WaitSkill(enemyMove.closestTarget));
    }
    void Attack()
    {
        // Timers are set before any candidate is known. If none is in range, the method resets
        // them to 0 so a new attempt can happen next frame.
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        // Scales the animation to the attack interval. For example, BASEATI 1 and currentATI 2
        // give speed 0.5, so the clip lasts twice as long.
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
        // Candidates come from EnemyMove's target list, not this component's target field. They
        // must be within currentATDS + 0.4 and be neither untargetable nor isYinni.
        foreach(GameObject g in enemyMove.target)
        {
            if(g != null)
            {
                if (Vector3.Distance(g.transform.position, transform.position) <= enemy.currentATDS+0.4f)
                {
                    if(g.GetComponent<Enemy>().isUntargetable == false && g.GetComponent<Enemy>().isYinni == false)
                    {
                        enemies.Add(g);
                    }
                }
            }
        }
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
        audioSource.Play();
        // Keeps only enemies whose own EnemyMove.BlockUnit is this unit. It sorts taunting ones
        // first, then isLimiro ones, then nearest first. If this empties the list, no bullet is
        // fired while attackTimer still counts down from currentATI.
        enemies = enemies
        .Select(enemyGameObject => new
        {
            GameObject = enemyGameObject,
            EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
            EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
        })
        .Where(x => x.EnemyComponent != null)
        .Where(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject)
        .OrderByDescending(x => x.EnemyComponent.isTaunt)
        .ThenByDescending(x => x.EnemyComponent.isLimiro)
        .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
        .Select(x => x.GameObject)
        .ToList();
        // Both branches fire at the first entry only.
        if (enemies.Count == 1)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0], false));
            return;
        }

        if (enemies.Count >= 2)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0], false));
        }

    }

    private IEnumerator WaitInstantiate(float time, GameObject target,bool isdouble)
    {
        // Both waits scale the hit delay by currentATI / BASEATI. For example, time 0.5,
        // atkeffectrate 0.4, currentATI 2 and BASEATI 1 give 0.4 s to aeffect and 0.6 s more to
        // the bullet, 1 s in total.
        yield return new WaitForSeconds(time * atkeffectrate*enemy.currentATI/enemy.BASEATI);
        aeffect.SetActive(true);
        yield return new WaitForSeconds(time *(1 -atkeffectrate)* enemy.currentATI / enemy.BASEATI);
        // The isdouble path, used by WaitSkill, checks neither iszhanli nor mabitimes before
        // shooting.
        if (isdouble)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                GameObject g = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                g.GetComponent<JingziBullet>().enemy = enemy;
                // The bullet aims at a position captured now, 0.3 up and 0.3 along z from the
                // target, and also gets the target's Enemy.
                g.GetComponent<JingziBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
                g.GetComponent<JingziBullet>().targetenemy = target.GetComponent<Enemy>();
                g.GetComponent<JingziBullet>().atk = enemy.currentATK;
                g.GetComponent<JingziBullet>().isdouble = isdouble;
            }
            else
            {
                // A missing or dead target ends the attack early: timers here and in EnemyAttack
                // go to 0 so a new attack can start next frame.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer =0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }
        if (!isdouble)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            // With mabitimes above 0, no bullet is spawned; the hit is spent on TriggerShockEffect
            // and one count is used up.
            if(enemy.mabitimes == 0)
            {
                if (target != null && target.GetComponent<Enemy>().alive)
                {
                    GameObject g = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                    g.GetComponent<JingziBullet>().enemy = enemy;
                    g.GetComponent<JingziBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
                    g.GetComponent<JingziBullet>().targetenemy = target.GetComponent<Enemy>();
                    g.GetComponent<JingziBullet>().atk = enemy.currentATK;
                    g.GetComponent<JingziBullet>().isdouble = isdouble;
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
            if(enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes -= 1;
                yield return null;
            }
        }
    }
    /// <summary>
    /// Timeline: 5 s with skilleffect, then skilldamagetime to the bullet, then the rest of 1.167
    /// s, about 6.167 s in total. Only then are normal attacks unblocked, SP refilled to MaxSP and
    /// 100 added to ATKSPDADNUM for 20 seconds.
    /// </summary>
    private IEnumerator WaitSkill(GameObject target)
    {
        skilleffect.SetActive(true);
        yield return new WaitForSeconds(5);
        animator.SetTrigger("Skill");
        yield return new WaitForSeconds(skilldamagetime);
        if (target != null)
        {
            // Time 0 makes both waits in WaitInstantiate zero seconds long, so the bullet follows
            // at once.
            StartCoroutine(WaitInstantiate(0f, target, true));
        }
        yield return new WaitForSeconds(1.167f - skilldamagetime);
        attackTimer = 0;
        isxuli = false;
        skillduration = 20;
        enemysp.SP = enemysp.MaxSP;
        enemyBUFF.ATKSPDADNUM += 100f;
    }

}
