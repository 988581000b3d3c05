/*
 * Drives one unit's combat each frame. The unit fires a ranged shot or, when something blocks it,
 * a heavier melee hit, and it spends a limited stock of skill charges to spawn an allied
 * tangguoche unit. Update reads state flags on Enemy, targeting data on EnemyMove and two EnemySP
 * meters, counts down attackTimer and atkmotivationtimer, and mirrors them into EnemyAttack.
 * Attack and Attack2 set the timers at once and start coroutines that land the hit later, scaled
 * by the current attack interval. Stun, freeze and death end those coroutines through
 * StopAllCoroutines, so a pending hit or spawn is dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Tianpinshang : MonoBehaviour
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
    /// Holds the last started hit coroutine, so Update can stop just that one when the unit is
    /// blocked while iszhanli is set.
    /// </summary>
    private Coroutine attackcoroutine;

    [Header("Link2")]
    public float attackdamagetime;
    public float atkmotivationtime;

    /// <summary>
    /// Seconds until the next attack or skill may start. Update counts it down and copies it into
    /// EnemyAttack each frame.
    /// </summary>
    public float attackTimer = 0;
    public float atkmotivationtimer = 0f;

    /// <summary>
    /// Delay and motivation time for the blocked melee hit. Unlike the first pair, Start does not
    /// copy these from EnemyAttack, so they keep whatever value was set on the component.
    /// </summary>
    public float attackdamagetime2;
    public float atkmotivationtime2;

    /// <summary>
    /// Scratch list that Attack rebuilds on each call: the opposing units in range, sorted so the
    /// preferred target comes first.
    /// </summary>
    public List<GameObject> enemies;

    public GameObject Bullet;
    public GameObject inspoint;
    public GameObject aeffect1;

    public GameObject tangguoche;

    public EnemySP enemysp;
    /// <summary>
    /// Skill charges. Each Skill use takes one, and Start sets both SP and MaxSP to 3.
    /// </summary>
    public EnemySP enemydanyao;

    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;
    public AudioSource audioSource4;

    /// <summary>
    /// Registers the four sources with AudioManager, gathers sibling components and copies the
    /// first attack timings from EnemyAttack. target takes the opposing faction's list from
    /// EnemyManager; a faction other than BLUE or RED leaves it unchanged. The added EnemySP starts
    /// at 5 of 10. enemydanyao is not fetched here, so it has to be assigned before Start runs.
    /// </summary>
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);
        AudioManager.Instance.AddAudioSource(audioSource4);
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

        enemysp = gameObject.AddComponent<EnemySP>();
        enemysp.sptype = SPtype.AUTO;
        enemysp.SP = 5;
        enemysp.MaxSP = 10;

        enemydanyao.sptype = SPtype.BULLET;
        enemydanyao.SP = 3;
        enemydanyao.MaxSP = 3;
    }

    void Update()
    {
        // Skill needs the meter at or below 0 and both timers spent, so it never cuts into an
        // attack's wind-up or recovery. When enemydanyao has no charges left, Skill changes
        // nothing, and this check comes back every frame.
        if (enemysp.SP <= 0f && attackTimer <= 0f && atkmotivationtimer <= 0f)
        {
            Skill();
        }

        // Stun or freeze cancels every pending hit and skill spawn and clears both timers, so the
        // unit can act as soon as the state ends.
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0f;
        }

        // A unit with iszhanli that gets blocked mid-attack drops its pending hit and plays the
        // Xuanyun animation instead.
        if (attackTimer > 0f && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // Attacks only when alive, not stunned or frozen, standing on a grid cell PathFinder does
        // not mark as an obstacle, with attackTimer spent, and with the closest target alive,
        // targetable and nearer than currentATDS + 0.4. For example, ATDS 2 allows up to 2.4
        // units.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable == false
            && PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) == false 
            &&Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && enemy.isxuanyun == false && enemy.isdongjie == false)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            else
            {
                // A blocked unit hits its blocker in melee. Attack2 sets no timers until its
                // coroutine resumes, so they are set here to keep the next frame from starting it
                // again.
                if (enemyMove.BlockUnit != null)
                {
                    Attack2();
                    attackTimer = enemy.currentATI;
                    atkmotivationtimer = atkmotivationtime;
                }
                else
                {
                    // Unblocked, the unit takes a ranged shot; Attack sets its own timers.
                    Attack();
                }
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

        // Runs after the countdown, so EnemyAttack always sees this frame's remaining time.
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        // alive is a local copy, so the death sound and coroutine stop happen only once, on the
        // first frame Enemy.alive reads false.
        if (enemy.alive == false && alive == true)
        {
            audioSource4.Play();
            alive = false;
            StopAllCoroutines();
        }
        // Freezes the animation while stunned or frozen. Attack and WaitDamage set the speed again
        // when the next attack starts.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    /// <summary>
    /// Starts a ranged shot. It sets both timers first, then sets animator speed to BASEATI /
    /// currentATI: 1 / 2 = 0.5, so a slower interval plays the animation slower. Candidates come
    /// from enemyMove.target within currentATDS + 0.4 that are targetable and not isYinni.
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
        // may try again instead of waiting out a full interval.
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
        enemies = enemies
            .Select(enemyGameObject => new { GameObject = enemyGameObject, EnemyComponent = enemyGameObject.GetComponent<Enemy>(), EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() }) // Fetch components
            .Where(x => x.EnemyComponent != null) // Filter objects that have an Enemy component
            .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject) // Objects blocked by the current gameObject first
            .ThenByDescending(x => x.EnemyComponent.isTaunt) // Then sort by isTaunt in descending order
            .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)) // Then sort by distance to current object
            .Select(x => x.GameObject) // Select only the GameObject for the final list
            .ToList();
        // The best-ranked unit is fixed now; the shot aims at where it stands when the coroutine
        // fires.
        attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));

    }

    /// <summary>
    /// Waits the damage delay scaled by currentATI / BASEATI, so it keeps pace with the slowed
    /// animation: 0.4 s × 2 / 1 = 0.8 s. It then fires a LuoBullet aimed 0.3 up and 0.3 forward of
    /// the target.
    /// </summary>
    IEnumerator WaitInstantiate(float time, GameObject target)
    {
        yield return new WaitForSeconds(time*enemy.currentATI / enemy.BASEATI);
        
        
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                
                attackTimer = 0;
                yield break;
            }
        
        // Only one of these two branches runs, since the first leaves mabitimes as it is. A count
        // above 0 turns the shot into a stall that fires no bullet and uses up one count.
        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                aeffect1.SetActive(true);
                audioSource.Play();

                GameObject g = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                g.GetComponent<LuoBullet>().enemy = enemy;
                g.GetComponent<LuoBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
                g.GetComponent<LuoBullet>().targetenemy = target.GetComponent<Enemy>();
                g.GetComponent<LuoBullet>().atk = enemy.currentATK;
            }
            else
            {
                // The target died or vanished during the wind-up. The shot is dropped and the
                // timers cleared, so a new target can be picked at once.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }
        if (enemy.mabitimes > 0)
        {
            // StopAllCoroutines also ends any other pending hit or skill spawn on this component.
            StopAllCoroutines();
            animator.SetTrigger("Xuanyun");
            enemy.mabitimes -= 1;
        }
        // Keeps the muzzle effect visible for one second after the shot.
        yield return new WaitForSeconds(1f);
        aeffect1.SetActive(false);
    }

    /// <summary>
    /// Starts the melee hit on the unit blocking this one. The Attack2 trigger, animation speed and
    /// timers are set in WaitDamage.
    /// </summary>
    void Attack2()
    {
        animator.SetBool("IsMoving", false);

        audioSource.Play();

        enemyMove.SetClip();

        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime2, enemyMove.BlockUnit));
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        // After a 0.01 s pause, restarts the attack interval and scales the second motivation time
        // like the animation: 0.5 × 2 / 1 = 1 s.
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime2 * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack2");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time*enemy.currentATI / enemy.BASEATI);
        // The hit lands only if the blocker still exists and is alive after the scaled delay.
        // Otherwise the same reset as for a lost ranged target runs.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy _enemy = target.GetComponent<Enemy>();

            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectlittle, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                // Physical damage of 2.5 × currentATK: ATK 100 deals 250.
                _enemy.TakeDamage(enemy, enemy.currentATK * 2.5f, DAMAGETYPE.PHYSICAL);
                audioSource2.Play();
            }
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

    /// <summary>
    /// Uses one enemydanyao charge. It plays the Skill animation, spawns tangguoche after 0.5 s and
    /// refills the meter to MaxSP. It also sets attackTimer to 5 s, which holds off normal attacks
    /// and the next skill meanwhile.
    /// </summary>
    void Skill()
    {
        if(enemy.isxuanyun || enemy.isdongjie ||enemy.alive == false)
        {
            return;
        }
        if (enemydanyao.SP > 0)
        {
            enemydanyao.SP -= 1;
            animator.SetBool("IsMoving", false);
            animator.SetTrigger("Skill");
            StartCoroutine(WaitInstantiate(0.5f));
            enemysp.SP = enemysp.MaxSP;
            attackTimer = 5f;
            atkmotivationtimer = 2f;
        }
    }

    /// <summary>
    /// Spawns tangguoche within ±0.2 on x and z of this unit, gives it this unit's faction and
    /// registers it with EnemyManager under that faction.
    /// </summary>
    IEnumerator WaitInstantiate(float time)
    {
        yield return new WaitForSeconds(time);
        audioSource3.Play();
        GameObject g = Instantiate(tangguoche, transform.position + new Vector3(UnityEngine.Random.Range(-0.2f, 0.2f), 0, UnityEngine.Random.Range(-0.2f, 0.2f)), Quaternion.identity);
        g.GetComponent<Enemy>().faction = enemy.faction;
        EnemyManager.Instance.AddEnemy(g,enemy.faction);
    }
}
