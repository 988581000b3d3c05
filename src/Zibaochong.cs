/*
 * Runs a melee unit's attack cycle and its timed explosion once its HP runs out. Start caches the
 * sibling Enemy, EnemyAttack, EnemyBUFF and EnemyMove components, copies the attack timings from
 * EnemyAttack and points target at the opposing faction's list. Each frame, Update starts an
 * attack on EnemyMove's closestTarget when every condition holds, counts down attackTimer and
 * atkmotivationtimer, and copies both back into EnemyAttack. WaitDamage lands the hit after a
 * delay stretched by the ratio of current to base attack interval, and WaitBomb spawns the
 * explosion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Zibaochong : MonoBehaviour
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
    /// Handle to the pending WaitDamage coroutine, so the block check in Update can stop just that
    /// hit.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    public GameObject bombeffect;
    public GameObject effect;
    public bool iseffected;
    public List<AudioClip> audios;
    public AudioSource audioSource;
    public AudioSource audioSource2;

    private void Start()
    {
        // Start indexes audios[0] and audios[1], so the list needs at least two clips: the first
        // plays on each attack, the second in WaitBomb.
        audioSource2.clip = audios[1];
        audioSource.clip = audios[0];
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
    // Update is called once per frame
    void Update()
    {
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // An attack in progress is dropped, with its coroutine stopped, while the unit is iszhanli
        // and EnemyMove has a BlockUnit.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // Returning here ends Update for this frame, so the timers are not counted down
                // and the HP check below does not run.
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
        if (enemy.alive == false && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
        // iseffected latches, so WaitBomb starts only once even though currentHP stays at or below
        // zero on later frames.
        if (enemy.currentHP <= 0 && iseffected == false)
        {
            iseffected = true;
            StartCoroutine(WaitBomb());
        }
    }

    private void Attack()
    {
        audioSource.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // The currentATI / BASEATI ratio stretches these timings. With atkmotivationtime 0.5,
        // currentATI 2 and BASEATI 1, the timer becomes 1, the animator plays at half speed and
        // the hit waits twice attackdamagetime.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;

        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy enemyComponent = target.GetComponent<Enemy>();
            // A positive mabitimes spends one charge on TriggerShockEffect instead of the hit;
            // physical damage is applied only at zero.
            if (enemy.mabitimes == 0)
            {
                enemyComponent.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            // If the target is gone or dead, all four timers are zeroed so the next frame can pick
            // a new target at once.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }

    IEnumerator WaitBomb()
    {
        bombeffect.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        audioSource2.Play();
        yield return new WaitForSeconds(0.5f);
        // Half a second after the sound, the ZibaoBomb object is spawned at the unit's position
        // and given this Enemy.
        GameObject spawn = Instantiate(effect, transform.position, Quaternion.identity);
        spawn.GetComponent<ZibaoBomb>().enemy = enemy;
    }
}
