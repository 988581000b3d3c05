/*
 * Runs the melee attack cycle and a one-time buff for a unit whose shared state lives on sibling
 * Enemy, EnemyMove, EnemyAttack and EnemyBUFF components, which Start fetches. Each frame, Update
 * checks stun, block and range. When they allow it, Update calls Attack, whose WaitDamage
 * coroutine plays the swing and deals physical damage after a delay scaled by the attack interval.
 * Update then counts its timers down and mirrors them onto EnemyAttack. The first frame HP is
 * below BASEHP, Talent adds two 30-second buffs and shows an effect, which Update hides once
 * effecttimer runs out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Xingjiuche : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    /// <summary>
    /// Holds a reference to the opposing faction's list in EnemyManager rather than a copy; attacks
    /// here aim at enemyMove.closestTarget instead.
    /// </summary>
    public List<GameObject> target;
    public bool alive;

    /// <summary>
    /// Handle to the running WaitDamage coroutine, so that a block can stop just that swing.
    /// </summary>
    private Coroutine attackcoroutine;

    public float attackdamagetime;
    public float atkmotivationtime;
    /// <summary>
    /// Seconds until another attack may start; Update only starts one once this is zero or below.
    /// </summary>
    public float attackTimer;
    public float atkmotivationtimer;

    /// <summary>
    /// Latches after Talent runs, so this component grants the buff only once.
    /// </summary>
    public bool isTalentEffected = false;
    public GameObject effect;
    /// <summary>
    /// Seconds until effect is hidden; it counts down only while positive.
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
        // A faction other than BLUE or RED leaves target unassigned.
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

        // 眩晕停止所有协同
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Stopping every coroutine cancels a swing between wind-up and hit, so no damage lands
            // while either status holds.
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }

        // While iszhanli is set and a BlockUnit exists, a swing in progress is cancelled and the
        // Xuanyun trigger plays; the zeroed timer lets an attack start as soon as the block
        // clears.
        if (attackTimer > 0f && enemy.iszhanli)
        {
            if (enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;

                if (attackcoroutine != null)
                {
                    StopCoroutine(attackcoroutine);
                }
                animator.SetTrigger("Xuanyun");
            }
        }


        // Attacking needs a living self and target, a non-obstacle grid cell, a targetable target
        // and an expired timer. The distance must be below currentATDS plus 0.4, so currentATDS
        // 1.2 reaches up to 1.6.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive
            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie
        )
        {
            if(enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // Returning here skips the rest of Update for this frame: countdowns, the
                // EnemyAttack mirror, the talent and death checks, the animator freeze and the
                // effect timer.
                return;
            }
            Attack();
            // WaitDamage writes both timers again 0.01 s later, with the motivation time scaled,
            // so these values only cover that first delay.
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;
        }
        if (attackTimer > 0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }
        // Copied every frame so that EnemyAttack reports this component's countdowns.
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        if(enemy.currentHP < enemy.BASEHP && !isTalentEffected)
        {
            Talent();

            isTalentEffected = true;
        }



        // The local alive flag makes StopAllCoroutines run once, on the frame Enemy.alive turns
        // false.
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Comes after the attack logic, so it is the last speed write this frame while the
            // status holds.
            animator.speed = 0;
        }

        if (effecttimer > 0)
        {
            effecttimer -= Time.deltaTime;
            if (effecttimer <= 0f)
            {
                effect.SetActive(false);
            }
        }
    }
    void Attack()
    {
        audioSource.Play();
        enemyMove.SetClip();
        animator.SetBool("IsMoving", false);
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);//的确有首帧会执行attack的残留
        attackTimer = enemy.currentATI;
        // Attack speed scales the swing: with BASEATI 1 and currentATI 0.5, both motivation time
        // and the hit delay halve and the animator runs at speed 2.
        atkmotivationtimer = atkmotivationtime * (enemy.currentATI / enemy.BASEATI);
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * (enemy.currentATI / enemy.BASEATI));
        // The target is rechecked after the wind-up because it may have died or been destroyed
        // meanwhile.
        if (target != null && target.GetComponent<Enemy>().alive)
        {

            // Blocked while iszhanli is set: the hit is cancelled.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                yield break;
            }

            Enemy targetEnemy = target.GetComponent<Enemy>();

            // A positive mabitimes replaces this hit with TriggerShockEffect and uses up one
            // count. At zero, the hit deals currentATK as physical damage. Only one branch runs,
            // because the decrement happens after the first test.
            if (enemy.mabitimes == 0)
            {
                GameObject visualEffect = Instantiate(EnemyManager.Instance.damageeffectwater, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                targetEnemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            // Zeroing both the local and the EnemyAttack timers lets Update attack a new valid
            // target on the next frame.
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }

    void Talent()
    {
        // Both buffs last 30 seconds. effecttimer uses the same 30 seconds, so the visual ends
        // with them.
        enemyBUFF.AddBUFF(150f, 30f, BUFFTYPE.ATKSPDADNUM);
        enemyBUFF.AddBUFF(1.5f, 30f, BUFFTYPE.MOVESPEEDAD);
        effect.SetActive(true);
        effecttimer = 30f;
    }
}
