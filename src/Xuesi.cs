/*
 * Drives a unit that fires bullets at the units in enemyMove.target, and casts a skill bullet at a
 * nearby ally in enemyMove.ourteam when its SP reaches zero. Each frame, Update chooses between
 * Skill and Attack, counts down attackTimer and atkmotivationtimer, and copies both timers to
 * EnemyAttack. Both actions rebuild the shared enemies list, sort it and start WaitInstantiate.
 * That coroutine spawns an XuesiBullet after a delay scaled by the attack interval. The isxuanyun
 * or isdongjie flags stop all coroutines and zero the timers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Unity.VisualScripting;
using static UnityEngine.GraphicsBuffer;

public class Xuesi : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    /// <summary>
    /// Set in Start to EnemyManager's red or blue list, depending on faction. The attack itself
    /// scans enemyMove.target instead.
    /// </summary>
    public List<GameObject> target;
    public bool alive;
    /// <summary>
    /// Holds the latest normal-attack coroutine so that a block while iszhanli can stop it. Skill
    /// coroutines are not stored here.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    /// <summary>
    /// Scratch list shared by Attack and Skill. It is cleared, refilled with candidates, then
    /// replaced by the sorted list whose first entry is fired at.
    /// </summary>
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;
    public EnemySP enemysp;
    public float skilltime;
    public float skilldamagetime;
    public float skillmotivationtime;

    public AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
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


        // Faction zero takes the red list and RED takes the blue list. Any other faction leaves
        // target unset.
        if (enemy.faction == 0)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
        //SP设置初始化
        enemysp = gameObject.AddComponent<EnemySP>();
        enemysp.sptype = SPtype.AUTO;
        enemysp.SP = 2;
        enemysp.MaxSP = skilltime + skillmotivationtime;
    }

    // Update is called once per frame
    void Update()
    {
        // This runs before the isxuanyun and isdongjie handling below, so Skill checks those flags
        // and death itself. If Skill finds no ally, SP stays at or below zero and it retries next
        // frame.
        if (enemysp.SP <= 0 && attackTimer <= 0)
        {
            Skill();
        }


        // Cancels any pending bullet and zeros both timers, so the unit can act as soon as the
        // flags clear.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // While iszhanli and blocked, a wind-up in progress is cut short: the timer resets, the
        // attack coroutine stops and the Xuanyun animation plays.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // Attacks only when this unit is alive and not on an obstacle cell, and the closest target
        // is alive, targetable and within currentATDS. The cooldown must also be over and neither
        // isxuanyun nor isdongjie may be set.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS
            && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning here also skips the countdown, the EnemyAttack sync and the death check
            // for this frame.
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
        // The local alive flag mirrors enemy.alive, so coroutines are stopped only once, on the
        // first frame after death.
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        // Placed last so it overrides any animator speed Attack or Skill set earlier in the frame.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    /// <summary>
    /// Starts a cooldown of currentATI and scales the animation by BASEATI / currentATI, so BASEATI
    /// 1 and currentATI 2 play it at half speed. Candidates are units in enemyMove.target within
    /// currentATDS plus 0.4 that are neither isUntargetable nor isYinni.
    /// </summary>
    void Attack()
    {
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
        foreach (GameObject enemy in enemyMove.target)
        {
            if (enemy == null)
            {
                continue;
            }
            if (Vector3.Distance(enemy.transform.position, transform.position) <= this.enemy.currentATDS + 0.4f && !enemy.GetComponent<Enemy>().isUntargetable && !enemy.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(enemy);
            }
        }
        // With no candidate, the timers here and in EnemyAttack are zeroed, so Update retries next
        // frame instead of waiting out a cooldown.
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
        // Drops objects without an Enemy component. Units whose BlockUnit is this object come
        // first, taunting units next, and ties go to the nearest. If the filter removes every
        // entry, no coroutine starts below.
        enemies = enemies.Select(enemyGameObject => new { GameObject = enemyGameObject, EnemyComponent = enemyGameObject.GetComponent<Enemy>(), EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() }).Where(x => x.EnemyComponent != null).OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject).ThenByDescending(x => x.EnemyComponent.isTaunt).ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)).Select(x => x.GameObject).ToList();


        // Both branches fire a single bullet at enemies[0].
        if (enemies.Count == 1)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0], true));
        }
        else if (enemies.Count >= 2)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0], true));
        }
    }

    /// <summary>
    /// Follows the same flow as Attack but searches enemyMove.ourteam within currentATDS plus 0.4
    /// and skips any unit carrying Xuesi. It uses skillmotivationtime and the Skill trigger, and
    /// sends the bullet with isenemy false. Its coroutine is not stored, so the iszhanli block
    /// check in Update does not stop it.
    /// </summary>
    void Skill()
    {
        if (enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = skillmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
        foreach (GameObject enemy in enemyMove.ourteam)
        {
            if (enemy == null)
            {
                continue;
            }
            if (Vector3.Distance(enemy.transform.position, transform.position) <= this.enemy.currentATDS + 0.4f && enemy.GetComponent<Xuesi>() == null)
            {
                enemies.Add(enemy);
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
        animator.SetTrigger("Skill");
        enemies = enemies.Select(enemyGameObject => new { GameObject = enemyGameObject, EnemyComponent = enemyGameObject.GetComponent<Enemy>(), EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() }).Where(x => x.EnemyComponent != null).OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject).ThenByDescending(x => x.EnemyComponent.isTaunt).ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)).Select(x => x.GameObject).ToList();

        // SP is refilled only once a candidate exists, which restarts the wait before the next
        // cast.
        enemysp.SP = enemysp.MaxSP;
        if (enemies.Count == 1)
        {
            StartCoroutine(WaitInstantiate(skilldamagetime, enemies[0], false));
        }
        else if (enemies.Count >= 2)
        {
            StartCoroutine(WaitInstantiate(skilldamagetime, enemies[0], false));
        }
    }

    /// <summary>
    /// Waits time scaled by currentATI / BASEATI so the release matches the animation speed. For
    /// example, time 0.4, currentATI 1.5 and BASEATI 1 give 0.6 seconds.
    /// </summary>
    IEnumerator WaitInstantiate(float time, GameObject target, bool isenemy)
    {
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            // The shot is cancelled and nothing goes out.
            yield break;
        }
        // When mabitimes is zero, a bullet goes out if the target still lives; otherwise the
        // attack resets.
        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                audioSource.Play();
                // The bullet gets the shooter, the target's Enemy, an aim point offset by 0.3 on y
                // and z, currentATK and the isenemy flag.
                var bullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                bullet.GetComponent<XuesiBullet>().enemy = enemy;
                bullet.GetComponent<XuesiBullet>().targetenemy = target.GetComponent<Enemy>();
                bullet.GetComponent<XuesiBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
                bullet.GetComponent<XuesiBullet>().atk = enemy.currentATK;
                bullet.GetComponent<XuesiBullet>().isenemy = isenemy;
            }
            else
            {
                // If the target is gone or dead when the delay ends, the Xuanyun animation plays
                // and both timers reset, so a new target can be picked at once.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }
        // With mabitimes above zero no bullet is fired: a shock effect plays and one charge is
        // spent.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
    }
}
