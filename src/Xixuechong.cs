/*
 * Runs an attack cycle that deals magic damage and heals the attacker by what it deals. Start
 * gathers sibling components. Update gates and starts attacks, counts its timers down and mirrors
 * them to EnemyAttack. WaitDamage plays the swing and applies the hit after a delay scaled by the
 * attack interval. A handler on the static Enemy.OnTakeDamage event, added in Awake and removed in
 * OnDestroy, restores 2.2 times each damage this unit deals, up to BASEHP.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Xixuechong : MonoBehaviour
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
    /// Kept so that a block can stop only the current swing instead of every coroutine.
    /// </summary>
    private Coroutine attackcoroutine;

    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;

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
        // While isxuanyun or isdongjie holds, coroutines stop and timers reset on every frame, so
        // no pending hit can land.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }

        // When blocked with iszhanli set, the swing in flight is cancelled, the Xuanyun trigger
        // plays and the timer is cleared for an immediate retry.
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

        // The range test allows 0.4 beyond currentATDS; with currentATDS 0.8, targets closer than
        // 1.2 qualify.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive
            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie
        )
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // This return skips the countdowns, the mirror to EnemyAttack, the death latch and
                // the animator freeze for the frame.
                return;
            }
            Attack();
            // These values hold only until WaitDamage rewrites them 0.01 s later with the scaled
            // motivation time.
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
        // Keeps EnemyAttack's timers in step with this component each frame.
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        // Runs once at death to stop any pending hit.
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Last speed write of the frame, so the freeze holds while the status lasts.
            animator.speed = 0;
        }
    }

    private void Awake()
    {
        // Awake runs before Start assigns enemy, so until then no non-null source can match in
        // HandleTakeDamage.
        Enemy.OnTakeDamage += HandleTakeDamage;
    }

    private void OnDestroy()
    {
        // Unsubscribing stops the static event from calling into a destroyed unit.
        Enemy.OnTakeDamage -= HandleTakeDamage;
    }

    private void HandleTakeDamage(Enemy target, Enemy source, DAMAGETYPE type, float damage)
    {
        // A static event reaches every subscriber, so only damage whose source is this unit's
        // Enemy heals it. For example, 100 damage dealt adds 220 HP, and HP is then clamped to
        // BASEHP.
        if (source != null && source == enemy)
        {
            enemy.currentHP += 2.2f * damage;
            if (enemy.currentHP > enemy.BASEHP)
            {
                enemy.currentHP = enemy.BASEHP;
            }
        }
    }

    void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);//的确有首帧会执行attack的残留
        animator.SetTrigger("Attack");
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * (enemy.currentATI / enemy.BASEATI);
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The hit delay scales with currentATI / BASEATI; attackdamagetime 0.4 at a doubled
        // interval waits 0.8 s.
        yield return new WaitForSeconds(time * (enemy.currentATI / enemy.BASEATI));
        // A dead or destroyed target after the wind-up falls to the else branch instead.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            // Blocked while iszhanli is set: the hit is cancelled.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                yield break;
            }

            Enemy targetEnemy = target.GetComponent<Enemy>();

            // With zero mabitimes, the hit deals currentATK as magic damage and plays the sound. A
            // positive count instead triggers the shock and spends one count.
            if (enemy.mabitimes == 0)
            {
                GameObject visualEffect = Instantiate(EnemyManager.Instance.damageeffectred, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                targetEnemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
                audioSource.Play();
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
            // Clearing both copies of the timers lets Update retarget at once.
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }
}
