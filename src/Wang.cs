/*
 * Runs one unit's combat: regular ranged shots that fire WangBullet projectiles, and a channelled
 * skill that locks onto one target, drains it over eight ticks and ends in an area blast. Update
 * counts down attackTimer and atkmotivationtimer and mirrors them into EnemyAttack. It starts
 * Skill when the EnemySP meter is empty and the interval is spent, and Attack when the closest
 * target is in range. While the skill runs, isXuli, xulitarget and the xuli coroutine are shared:
 * Update draws two beams each frame and cancels the channel if the target is lost, and
 * WaitSkillDamage clears isXuli when it finishes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Unity.VisualScripting;
using UnityEngine;

public class Wang : MonoBehaviour
{
    [Header("Link1")]
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;

    /// <summary>
    /// Holds the last shot coroutine, so Update can stop only that one when an iszhanli unit gets
    /// blocked.
    /// </summary>
    private Coroutine attackcoroutine;

    [Header("Link2")]
    public float attackdamagetime;
    public float atkmotivationtime;

    /// <summary>
    /// Counted down in Update and copied to EnemyAttack each frame. While it is above 0, neither
    /// Attack nor Skill starts.
    /// </summary>
    public float attackTimer = 0;
    public float atkmotivationtimer = 0f;

    public List<GameObject> enemies;

    public GameObject Bullet;
    public GameObject inspoint;

    public EnemySP enemysp;

    /// <summary>
    /// Set to 8 when the skill starts, equal to the number of one-second drain ticks.
    /// </summary>
    public float skillduration;

    public LineRenderer lineRenderer;
    public LineRenderer lineRenderer2;
    /// <summary>
    /// True while the skill channel runs. Update draws the beams only then and hides them
    /// otherwise.
    /// </summary>
    public bool isXuli = false;
    public GameObject xulidian;

    public GameObject aeffect;

    public GameObject damageeffect;

    public GameObject skillbomb;

    /// <summary>
    /// Unit locked by the current channel; the drain ticks, beams and final blast all act on it.
    /// </summary>
    public GameObject xulitarget;

    /// <summary>
    /// Holds WaitSkillDamage, so Update can stop just the channel when its target is lost.
    /// </summary>
    private Coroutine xuli;

    public AudioSource audioSource;
    public AudioSource audioSource2;
    /// <summary>
    /// Index 0 plays on each drain tick and index 1 for the closing blast, so the list needs at
    /// least two clips.
    /// </summary>
    public List<AudioClip> audioClips;

    /// <summary>
    /// Registers both sources with AudioManager, gathers sibling components, copies attack timings
    /// from EnemyAttack and takes the opposing faction's list as target. The added EnemySP starts
    /// at 10 of 24, and Update starts Skill once SP is 0 or less.
    /// </summary>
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

        enemysp = gameObject.AddComponent<EnemySP>();
        enemysp.sptype = SPtype.AUTO;
        enemysp.SP = 10;
        enemysp.MaxSP = 24;

    }
    void Update()
    {
        // This check ignores atkmotivationtimer and range. Skill does its own range search and
        // returns when nothing is in reach, so the check repeats each frame until a target enters
        // range.
        if(attackTimer<=0 && enemysp.SP <=0)
        {
            Skill();
        }
        // Stun or freeze ends the channel and any pending shot and clears both timers.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0f;
        }

        // A blocked iszhanli unit drops its pending shot and plays Xuanyun instead.
        if (attackTimer > 0f && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // Same range and state rules as the skill search, plus an obstacle-free grid cell. This
        // unit has no melee variant, so being blocked matters only with iszhanli.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive
            && PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) == false
            && enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable == false
            && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f 
            && attackTimer <= 0 && enemy.isxuanyun == false && enemy.isdongjie == false)
        {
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
        if (atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }

        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        // alive confines the death handling to the first frame. Clearing isXuli lets the else
        // branch below hide the beams.
        if (enemy.alive == false && alive == true)
        {
            alive = false;
            StopAllCoroutines();
            isXuli = false;
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
            isXuli = false;

        }

        if (isXuli)
        {
            // A destroyed or untargetable target cancels the channel. The meter refills, the
            // closing Skill trigger plays and normal attack timers are restored. The return skips
            // the beam update for that frame.
            if(xulitarget == null || xulitarget.GetComponent<Enemy>().isUntargetable)
            {
                isXuli = false;
                enemysp.SP = enemysp.MaxSP;
                animator.SetTrigger("Skill");
                StopCoroutine(xuli);
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
                return;
            }
            lineRenderer.SetPosition(0, inspoint.transform.position);
            lineRenderer.SetPosition(1, xulitarget.transform.position + new Vector3(0, 0.3f, 0.3f));
            lineRenderer2.SetPosition(0, inspoint.transform.position);
            lineRenderer2.SetPosition(1, xulitarget.transform.position + new Vector3(0, 0.3f, 0.3f));
        }
        else
        {
            // Beams stay hidden whenever no channel runs.
            lineRenderer.enabled = false;
            lineRenderer2.enabled = false;
        }
    }

    /// <summary>
    /// Searches for targets like Attack, but ranks units this one blocks first. With none in range,
    /// it returns without touching the meter. Otherwise it locks the first-ranked unit, starts the
    /// drain and the beam delay, and sets both timers to 10 s, which outlasts the channel: 0.5 + 8
    /// × 1 + 0.5 = 9 s.
    /// </summary>
    void Skill()
    {
        if(enemy.isxuanyun || enemy.isdongjie || enemy.alive == false)
        {
            return;
        }

        enemies.Clear();
        foreach (GameObject enemyGameObject in enemyMove.target)
        {
            if (enemyGameObject == null)
            {
                continue;
            }

            if (Vector3.Distance(enemyGameObject.transform.position, transform.position) <= enemy.currentATDS + 0.4f && enemyGameObject.GetComponent<Enemy>().isUntargetable == false && enemyGameObject.GetComponent<Enemy>().isYinni == false)
            {
                enemies.Add(enemyGameObject);
            }
        }
        if (enemies.Count == 0)
        {
            return;
        }
        enemies = enemies
            .Select(enemyGameObject => new { GameObject = enemyGameObject, EnemyComponent = enemyGameObject.GetComponent<Enemy>(), EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() }) // Fetch components
            .Where(x => x.EnemyComponent != null) // Filter objects that have an Enemy component
            .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject) // Objects blocked by the current gameObject first
            .ThenByDescending(x => x.EnemyComponent.isTaunt) // Then sort by isTaunt in descending order
            .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)) // Then sort by distance to current object
            .Select(x => x.GameObject) // Select only the GameObject for the final list
            .ToList();


        xulitarget = enemies[0];
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Skill");
        xuli = StartCoroutine(WaitSkillDamage());
        isXuli = true;
        StartCoroutine(WaitShowLine());
        attackTimer = 10f;
        atkmotivationtimer = 10f;
        skillduration = 8f;
        // The meter refills at the start as well, so another full drain is needed before the skill
        // can run again.
        enemysp.SP = enemysp.MaxSP;

    }

    /// <summary>
    /// Beams appear 0.8 s after the skill starts. Until then Update moves the still-hidden lines.
    /// </summary>
    IEnumerator WaitShowLine()
    {
        yield return new WaitForSeconds(0.8f);
        lineRenderer.enabled = true;
        lineRenderer2.enabled = true;
    }

    /// <summary>
    /// Closing blast of the channel. Every alive, targetable, non-isYinni opposing unit closer than
    /// 1.3 to xulitarget, the target itself included, takes 2.2 × currentATK DARK element damage:
    /// ATK 100 deals 220.
    /// </summary>
    void ElementDamage()
    {
        audioSource2.clip = audioClips[1];
        audioSource2.Play();
        if (enemy.faction == FACTION.RED)
        {
            foreach (GameObject enemyGameObject in EnemyManager.Instance.BlueEnemies)
            { if (enemyGameObject == null)
                {
                    continue;
                }
                if (enemyGameObject.GetComponent<Enemy>().alive && Vector3.Distance(xulitarget.transform.position, enemyGameObject.transform.position) < 1.3f && enemyGameObject.GetComponent<Enemy>().isUntargetable == false && enemyGameObject.GetComponent<Enemy>().isYinni == false)
                {
                    enemyGameObject.GetComponent<Enemy>().ElementDamage(enemy.currentATK * 2.2f, ELEMENTTYPE.DARK);
                }
            }
        }
        // The blue side skips untargetable and isYinni units too, as the red side does.
        if (enemy.faction == FACTION.BLUE)
        {
            foreach (GameObject enemyGameObject in EnemyManager.Instance.RedEnemies)
            {
                if (enemyGameObject == null)
                {
                    continue;
                }
                if (enemyGameObject.GetComponent<Enemy>().alive && Vector3.Distance( xulitarget.transform.position, enemyGameObject.transform.position) < 1.3f && enemyGameObject.GetComponent<Enemy>().isUntargetable == false && enemyGameObject.GetComponent<Enemy>().isYinni == false)
                {
                    enemyGameObject.GetComponent<Enemy>().ElementDamage(enemy.currentATK*2.2f, ELEMENTTYPE.DARK);
                }
            }
        }
    }

    /// <summary>
    /// Starts a ranged shot with the same range rule as Skill. The sort here puts taunting units
    /// first, then the nearest, without the block preference Skill uses.
    /// </summary>
    void Attack()
    {
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;

        enemies.Clear();
        foreach (GameObject enemyGameObject in enemyMove.target)
        {
            if (enemyGameObject == null)
            {
                continue;
            }

            if (Vector3.Distance(enemyGameObject.transform.position, transform.position) <= enemy.currentATDS + 0.4f && enemyGameObject.GetComponent<Enemy>().isUntargetable == false && enemyGameObject.GetComponent<Enemy>().isYinni == false)
            {
                enemies.Add(enemyGameObject);
            }
        }
        // With nobody in range, the timers are zeroed here and in EnemyAttack, so the next frame
        // can try again at once.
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

        enemyMove.SetClip();

        enemies = enemies
            .Select(enemyGameObject => new { GameObject = enemyGameObject, EnemyComponent = enemyGameObject.GetComponent<Enemy>()}) 
            .OrderByDescending(x => x.EnemyComponent.isTaunt) 
            .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)) 
            .Select(x => x.GameObject) 
            .ToList();

        // Either branch starts the same shot at the first-ranked unit.
        if (enemies.Count == 1)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
        else if (enemies.Count >= 2)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
    }

    /// <summary>
    /// The muzzle effect appears 0.1 s before the scaled damage time: 0.5 × 2 / 1 = 1 s puts the
    /// effect at 0.9 s and the bullet at 1 s. The iszhanli block check comes after the effect.
    /// </summary>
    IEnumerator WaitInstantiate(float time, GameObject target)
    {
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI - 0.1f);
        Instantiate(aeffect, inspoint.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.1f);
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            yield break;
        }
        // The bullet carries this unit, the target's Enemy, an aim point 0.3 up and 0.3 forward,
        // current ATK and the hit effect.
        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                GameObject g = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                g.GetComponent<WangBullet>().enemy = enemy;
                g.GetComponent<WangBullet>().targetenemy = target.GetComponent<Enemy>();
                g.GetComponent<WangBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
                g.GetComponent<WangBullet>().atk = enemy.currentATK;
                g.GetComponent<WangBullet>().damageeffect = damageeffect;

            }
            else
            {
                // The target died or vanished during the wind-up, so the timers are cleared and a
                // new shot can start next frame.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }
        // With mabitimes above 0, the shot is replaced by the shock effect and one count is used
        // up.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes -= 1;
            yield return null;
        }
    }

    /// <summary>
    /// After 0.5 s, runs eight ticks one second apart. Each tick spawns xulidian markers parented
    /// to inspoint and to the target, so they move with them, and deals 0.4 × currentATK magic
    /// damage: ATK 100 gives 40 per tick, 320 in all.
    /// </summary>
    IEnumerator WaitSkillDamage()
    {
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < 8; i++)
        {
            audioSource2.clip = audioClips[0];
            audioSource2.Play();
            GameObject g = Instantiate(xulidian);
            g.transform.SetParent(inspoint.transform);
            g.transform.localPosition = Vector3.zero;
            GameObject h = Instantiate(xulidian);
            h.transform.SetParent(xulitarget.transform);
            h.transform.localPosition = new Vector3(0, 0.3f, 0.3f);
            Instantiate(damageeffect, xulitarget.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
            xulitarget.GetComponent<Enemy>().TakeDamage(enemy,enemy.currentATK*0.4f, DAMAGETYPE.MAGIC);
            yield return new WaitForSeconds(1f);
        }
        // Plays the closing animation, then after 0.5 s fires the blast only if the target is
        // still alive.
        animator.SetTrigger("Skill");
        yield return new WaitForSeconds(0.5f);
        if (xulitarget.GetComponent<Enemy>().alive)
        {
            Instantiate(skillbomb, xulitarget.transform.position, Quaternion.identity);
            ElementDamage();
        }
        // Ends the channel and refills the meter; Update then hides the beams.
        isXuli = false;
        enemysp.SP = enemysp.MaxSP;
    }



}
