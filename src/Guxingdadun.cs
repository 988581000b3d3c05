/*
 * Runs a physical single-target melee unit whose defenses wear down as it is hit. Awake subscribes
 * to the static Enemy.OnTakeDamage event. HandleTakeDamage counts hits on this unit from another
 * faction or with no source, up to 85, lowering DEFADNUM by 50 and MRADNUM by 2 per hit. Update
 * hides effect1 at 15 hits and effect2 at 60. The attack loop counts down the cooldown, checks
 * range, runs a wind-up coroutine scaled by attack speed, and mirrors its timers into EnemyAttack.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Guxingdadun : MonoBehaviour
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
    /// Latest attack coroutine, kept so the BlockUnit cancel stops only that one.
    /// </summary>
    private Coroutine attackcoroutine; 
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    /// <summary>
    /// Count of hits taken, capped at 85 by HandleTakeDamage; it drives both effect thresholds.
    /// </summary>
    public int damagenum;
    public GameObject effect1;
    public GameObject effect2;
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
        // Stops the pending hit and clears the cooldown, so attacking resumes once the flag
        // clears.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        // An attack needs all of these: a live, targetable closestTarget within currentATDS + 0.4;
        // a non-obstacle grid cell here; a cooldown at 0 or below; and neither isxuanyun nor
        // isdongjie.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0&& !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // Returning skips the countdown, the mirror, the death check and the effect
                // updates this frame.
                return;
            }
            Attack();
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;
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
            animator.speed = 0;
        }
        // Thresholds are checked each frame. Once damagenum reaches 15 or 60 the object stays
        // hidden, since damagenum never decreases here.
        if (damagenum >= 15)
        {
            effect1.SetActive(false);
        }
        if (damagenum >= 60)
        {
            effect2.SetActive(false);
        }
    }
    /// <summary>
    /// Enemy.OnTakeDamage is static, so every Guxingdadun receives every unit's damage events; the
    /// target check in HandleTakeDamage filters them.
    /// </summary>
    void Awake()
    {
        Enemy.OnTakeDamage += HandleTakeDamage;
    }

    /// <summary>
    /// Unsubscribing keeps the static event from calling into a destroyed component.
    /// </summary>
    void OnDestroy()
    {
        Enemy.OnTakeDamage -= HandleTakeDamage;
    }
    void HandleTakeDamage(Enemy target, Enemy source, DAMAGETYPE type, float damage)
    {
        // Ignores damage dealt to any other unit.
        if (target != enemy)
        {
            return;
        }
        // A hit with a source counts only if the source is of another faction; a sourceless hit
        // always counts while under the cap.
        if (source != null)
        {
            if (source.faction != enemy.faction&&damagenum<85)
            {
                this.damagenum++;
                // 50 / 1 is the integer 50. At the cap of 85 hits, the totals come to -4250
                // DEFADNUM and -170 MRADNUM.
                enemyBUFF.DEFADNUM -= 50 / 1;
                enemyBUFF.MRADNUM -= 2 / 1;
            }
        }
        else
        {
            if (damagenum < 85)
            {
                this.damagenum++;
                enemyBUFF.DEFADNUM -= 50 / 1;
                enemyBUFF.MRADNUM -= 2 / 1;
            }
        }

    }

    private void Attack()
    {
        audioSource.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        // closestTarget is captured when the attack starts, so the hit stays on that object.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        animator.SetTrigger("Attack");
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The wind-up scales with currentATI / BASEATI; time 0.6 at currentATI 1.5 and BASEATI 1
        // waits 0.9 s.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (target != null&&target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            // A positive mabitimes replaces the hit with the shock effect and uses up one count.
            if (enemy.mabitimes == 0)
            {
                audioSource2.Play();
                GameObject aa = Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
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
            // Lost target: cooldowns are zeroed here and in EnemyAttack, so a new attack can start
            // next frame. No Xuanyun trigger is set in this branch.
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }

    }

}
