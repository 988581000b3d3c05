/*
 * Runs one melee unit whose first landed attack is special. Until iseffected is set, attacks use
 * the Skill animation and deal 2.8 times currentATK to the closest target. That attack also spawns
 * a jiuqu field with this unit's faction and removes the 3 move-speed bonus granted in Start.
 * Later attacks use the Attack animation and deal currentATK as physical damage. Update decides
 * when to attack and mirrors its timers into EnemyAttack, while WaitDamage does the timing and
 * damage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Jiutong : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;
    Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    /// <summary>
    /// Set once the opening attack deals damage; from then on every attack takes the normal branch
    /// and effect is hidden.
    /// </summary>
    public bool iseffected;
    public GameObject jiuqu;
    public GameObject effect;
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
        // Extra move speed that lasts until the opening attack lands in WaitDamage.
        enemyBUFF.MOVESPEEDAD += 3;
    }

    // Update is called once per frame
    void Update()
    {
        // Toggled every frame, so effect is shown exactly while iseffected is false.
        if (iseffected) 
        {
            effect.SetActive(false);
        }
        else
        {
            effect.SetActive(true);
        }
        // Runs before the attack check, so a unit under either flag starts no attack this frame
        // and any pending hit is cancelled.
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
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun&&!enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // This return also skips the rest of Update for the frame, including timer
                // countdowns, the copy to EnemyAttack and the death check.
                return;
            }
            Attack();
            // WaitDamage sets the same value again on its first step.
            attackTimer = enemy.currentATI;
        }
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0)
        {
            atkmotivationtimer -= Time.deltaTime;
        }
        enemyAttack.attackTimer = this.attackTimer;
        enemyAttack.atkmotivationtimer = this.atkmotivationtimer;
        // The local alive flag makes the coroutine stop happen once, when Enemy.alive first turns
        // false.
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun||enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }
    void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        // The normal branch uses this target captured at call time; the opening branch reads
        // closestTarget again when the hit lands.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        // Timers are set before the 0.01 s wait, so Update's attack check stays false while the
        // branch is chosen.
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        yield return new WaitForSeconds(0.01f);
        if (iseffected) 
        {
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
            animator.SetTrigger("Attack");
            // For example, currentATI 1.5 with BASEATI 1 gives speed about 0.67, and the hit waits
            // 1.5 times the damage time.
            animator.speed = enemy.BASEATI / enemy.currentATI;
            yield return new WaitForSeconds(time * enemy.currentATI/enemy.BASEATI);
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                if (enemy.iszhanli && enemyMove.BlockUnit != null)
                {
                    attackTimer = 0;
                    yield break;
                }
                Enemy e = target.GetComponent<Enemy>();
                if (enemy.mabitimes == 0)
                {
                    Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                    audioSource2.Play(); 
                    e.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                }
                // With mabitimes above 0, the hit deals no damage, plays Xuanyun and uses one
                // count.
                if(enemy.mabitimes > 0)
                {
                    animator.SetTrigger("Xuanyun");
                    enemy.mabitimes -= 1;
                    yield return null;
                }
            }
            // A destroyed target resets the timers here and in EnemyAttack so a new attack can
            // start next frame.
            if (target == null)
            {
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }
        else
        {
            attackTimer = enemy.currentATI;
            // The opening attack's motivation timer uses a fixed 1.46 s base, scaled by currentATI
            // / BASEATI.
            atkmotivationtimer = 1.46f * enemy.currentATI / enemy.BASEATI;
            animator.SetTrigger("Skill");
            animator.speed = enemy.BASEATI / enemy.currentATI;
            yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
            if (enemyMove.closestTarget != null)
            {
                if (enemy.iszhanli && enemyMove.BlockUnit != null)
                {
                    attackTimer = 0;
                    yield break;
                }
                Enemy e = enemyMove.closestTarget.GetComponent<Enemy>();
                // iseffected is set only when this hit deals damage. If mabitimes was above 0 or
                // no closest target remained, the opening attack is tried again on the next cycle.
                if (enemy.mabitimes == 0)
                {
                    audioSource.Play();
                    e.TakeDamage(enemy, enemy.currentATK * 2.8f, DAMAGETYPE.PHYSICAL);
                    Instantiate(jiuqu, gameObject.transform.position, Quaternion.identity).GetComponent<JiuField>().faction = enemy.faction;
                    enemyBUFF.MOVESPEEDAD -= 3;
                    iseffected = true;
                }
                if (enemy.mabitimes > 0)
                {
                    enemy.TriggerShockEffect();
                    enemy.mabitimes -= 1;
                    yield return null;
                }
            }
        }
    }
}
