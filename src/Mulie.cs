/*
 * Runs one unit's melee attack cycle, switching between two attack animations, on top of the
 * Enemy, EnemyMove, EnemyAttack and EnemyBUFF components on the same object. Each frame Update
 * checks the target, the range and the unit's flags, calls Attack, counts attackTimer and
 * atkmotivationtimer down and copies both into EnemyAttack. WaitDamage chooses Attack1 or Attack2
 * from isfirst and lands the hit after a delay scaled by currentATI/BASEATI. isfirst goes back to
 * true after more than 0.2 s without an attack, or while isxuanyun or isdongjie is set, so the
 * next swing starts with Attack1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mulie : MonoBehaviour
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
    /// Latest WaitDamage coroutine, kept so Update can stop it when iszhanli and a BlockUnit appear
    /// mid-swing.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;


    /// <summary>
    /// Seconds counted while attackTimer is at or below 0; Attack sets it back to 0.
    /// </summary>
    public float notattacktimer;
    /// <summary>
    /// True means the next swing plays Attack1; each swing flips it.
    /// </summary>
    public bool isfirst;

    public AudioSource audioSource;
    public AudioSource audioSource2;

    private void Start()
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
        // target gets the opposing faction's list; other factions leave it unassigned.
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
    }

    private void Update()
    {
        // Being interrupted clears coroutines and timers and restarts the combo at Attack1.
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            isfirst = true;
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        if(attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if(attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // An attack starts only if the unit is alive and the target is alive, targetable and
        // closer than currentATDS + 0.4. This unit's grid cell must not be an obstacle,
        // attackTimer must have run out, and neither isxuanyun nor isdongjie may be set.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < (enemy.currentATDS + 0.4f) && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning here also skips the countdowns and the combo reset for this frame.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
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

        // The combo resets 0.2 s after the interval ends without a new swing. With currentATI 1,
        // alternation holds only while each swing starts within 1.2 s of the last.
        if (attackTimer <= 0)
        {
            notattacktimer += Time.deltaTime;
            if (notattacktimer > 0.2f)
            {
                isfirst = true;
            }
        }


        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        if(enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
            isfirst = true;
        }
    }
    /// <summary>
    /// audioSource plays when the swing starts and audioSource2 when the hit lands.
    /// </summary>
    private void Attack()
    {
        audioSource.Play();
        enemyMove.SetClip();
        animator.SetBool("IsMoving", false);
        notattacktimer = 0;
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        // Alternation is decided when the coroutine runs, so swings go Attack1, Attack2, Attack1
        // unless a reset sets isfirst in between.
        if (isfirst)
        {
            animator.SetTrigger("Attack1");
            isfirst = false;
        }
        else
        {
            animator.SetTrigger("Attack2");
            isfirst = true;
        }


        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The single wait before the hit is scaled: time 0.5 with currentATI/BASEATI at 1.5 gives
        // 0.75 s.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            
            Enemy _enemy = target.GetComponent<Enemy>();
            // A positive mabitimes makes TriggerShockEffect replace the hit and uses up one
            // charge.
            if (enemy.mabitimes == 0)
            {
                audioSource2.Play();
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                _enemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            // A target that is missing or dead at hit time clears the timers here and in
            // EnemyAttack, so the next swing can start at once.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }
}
