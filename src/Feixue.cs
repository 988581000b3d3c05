/*
 * Runs one unit's basic attack loop and a counter fed by deaths in its own faction. Each frame
 * Update checks whether the unit may strike enemyMove.closestTarget. If so, it starts WaitDamage,
 * then counts down the attack and motion timers and copies them into EnemyAttack. WaitDamage
 * stretches the swing, aeffect and hit by currentATI / BASEATI. The isxuanyun or isdongjie flags
 * cancel any pending hit, and so does being blocked while iszhanli.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Feixue : MonoBehaviour
{
    public Enemy enemy;

    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;


    public GameObject spine;
    public Animator animator;

    public EnemyMove enemyMove;
    /// <summary>
    /// Set in Start to the opposing faction's list and left null for any other faction. Attacks
    /// themselves use enemyMove.closestTarget.
    /// </summary>
    public List<GameObject> target;
    public bool alive;

    private Coroutine attackcoroutine;

    public float attackdamagetime;
    public float atkmotivationtime;

    public float attackTimer;
    public float atkmotivationtimer;

    /// <summary>
    /// Raised by HandleEnemyDeath and capped at 10. Update shows oneeffect from the first count and
    /// fulleffect at exactly 10.
    /// </summary>
    public float talentCounter;

    public GameObject oneeffect;
    public GameObject fulleffect;
    public GameObject aeffect;

    [Range(0f, 1f)]
    public float atkeffectrate;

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


        // Cancels the pending WaitDamage and clears both timers, so the unit may attack as soon as
        // the flags clear.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0;
        }

        // An iszhanli unit that becomes blocked while its timer runs loses the pending hit and
        // plays the Xuanyun trigger.
        if (attackTimer > 0 & enemy.iszhanli)
        {
            if (enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                if (attackcoroutine != null)
                {
                    StopCoroutine(attackcoroutine);
                }
                animator.SetTrigger("Xuanyun");
            }
        }

        // With currentATDS 1.2, a target up to 1.6 units away qualifies. This unit must also stand
        // on a grid cell that is not an obstacle.
        if (enemy.alive == true
            && enemyMove.closestTarget != null
            && enemyMove.closestTarget.GetComponent<Enemy>().alive == true
            && enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable == false

            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))

            && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f
            && attackTimer <= 0
            && enemy.isxuanyun == false
            && enemy.isdongjie == false


            )
        {
            if (enemy.iszhanli)
            {
                if (enemyMove.BlockUnit != null)
                {
                    // Returning skips the countdowns for this frame. They are not needed here
                    // because attackTimer is already at or below zero.
                    return;
                }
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


        if (talentCounter > 0)
        {
            oneeffect.SetActive(true);
        }

        if (talentCounter == 10)
        {
            fulleffect.SetActive(true);
        }


        if (enemy.alive == false && alive == true)
        {
            alive = false;
            StopAllCoroutines();
        }


        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }
    }
    void OnEnable()
    {
        Enemy.OnEnemyDeath += HandleEnemyDeath;
    }
    void OnDisable()
    {
        Enemy.OnEnemyDeath -= HandleEnemyDeath;
    }
    /// <summary>
    /// Each same-faction death adds 0.1 to ATKAD and 5 to ATKSPDADNUM until the counter reaches 10,
    /// so ten deaths give +1.0 and +50. Later deaths change nothing.
    /// </summary>
    void HandleEnemyDeath(FACTION deadFaction)
    {
        if (deadFaction == enemy.faction)
        {
            if (talentCounter < 10)
            {
                talentCounter += 1;
                enemyBUFF.ATKAD += 0.1f;
                enemyBUFF.ATKSPDADNUM += 5;
            }

        }


    }

    void Attack()
    {
        audioSource.Play();
        animator.SetBool("IsMoving", false);

        enemyMove.SetClip();

        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));

    }



    /// <summary>
    /// Example: time 0.5, atkeffectrate 0.4, currentATI 2 and BASEATI 1 set animator.speed to 0.5.
    /// aeffect then appears after 0.4 s and the hit follows 0.6 s later, a total of time *
    /// currentATI / BASEATI.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        aeffect.SetActive(true);

        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        // A target destroyed or dead by hit time clears every timer, including EnemyAttack's
        // copies, so a new target can be chosen at once.
        if (target != null && target.GetComponent<Enemy>().alive == true)
        {
            if (enemy.iszhanli)
            {
                if (enemyMove.BlockUnit != null)
                {
                    attackTimer = 0;
                    yield break;
                }
            }

            Enemy enemyComponent = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                audioSource2.Play();
                enemyComponent.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                Instantiate(EnemyManager.Instance.damageeffectknife, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);


            }
            // While mabitimes is above zero, a shock effect replaces the hit and one charge is
            // used up. No damage is dealt.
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


}
