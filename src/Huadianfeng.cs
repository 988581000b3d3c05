/*
 * Runs a unit that cannot attack until its talent fires. The first time currentHP drops below
 * 0.9999 of BASEHP, Talent sets the Skill trigger, plays a sound, shows effect, sets both timers
 * to 1 s, adds a MOVESPEEDAD buff and sets isEffected. From then on the unit loses 4% of BASEHP
 * per second and, once a second, deals SAN element damage to nearby opposing units, on top of its
 * melee loop. WaitDamage lands each hit with physical damage plus SAN element damage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Huadianfeng : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    /// <summary>
    /// Set by Talent; it gates attacks, the drain and the area pulse.
    /// </summary>
    public bool isEffected;
    /// <summary>
    /// Seconds until the next area pulse. It counts down only once isEffected is set and is reset
    /// to 1 after each pulse.
    /// </summary>
    public float damagetimer;
    public GameObject effect;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    void Start()
    {       
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy=gameObject.GetComponent<Enemy>();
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
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }
        if (attackTimer > 0f && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }

            animator.SetTrigger("Xuanyun");
        }
        // Besides the usual checks, isEffected is required, so no attack starts before Talent has
        // run.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && 
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable 
            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))
            && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && isEffected && attackTimer <= 0.0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // A held, blocked unit does not attack; the drain and aura below still run.
            if (!(enemy.iszhanli && enemyMove.BlockUnit != null))
            {
                Attack();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
            }
        }
        if (attackTimer > 0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;
        // The 0.9999 threshold makes almost any damage trigger it: with BASEHP 1000, HP of 999.9
        // or lower is enough.
        if (enemy.currentHP <= enemy.BASEHP * 0.9999f && !isEffected)
        {
            Talent();
        }
        if (isEffected)
        {
            // The drain is 4% of BASEHP per second, for example 40 HP/s for BASEHP 1000, so a
            // full-health unit empties in 25 s if nothing else changes its HP.
            enemy.currentHP -= Time.deltaTime * enemy.BASEHP * 0.04f;
        }

        if (isEffected)
        {
            // Unless set in the Inspector, damagetimer starts at 0, so the first pulse fires in
            // the same frame Talent runs; later pulses are one second apart.
            damagetimer -= Time.deltaTime;
            if (damagetimer <= 0 && enemy.alive)
            {
                // Iterates enemyMove.target rather than this class's target list. Each unit within
                // 2.9 that is not isYinni, not untargetable and of another faction takes 20% of
                // currentATK as SAN element damage.
                foreach (GameObject gameObject in enemyMove.target)
                {
                    if (Vector3.Distance(gameObject.transform.position,transform.position) < 2.9f && !gameObject.GetComponent<Enemy>().isYinni && !gameObject.GetComponent<Enemy>().isUntargetable)
                    {
                        Enemy enemy1 = gameObject.GetComponent<Enemy>();
                        if (enemy1 != null && enemy1.faction != enemy.faction)
                        {
                            enemy1.ElementDamage(enemy.currentATK * 0.2f,ELEMENTTYPE.SAN);
                        }
                    }
                }
                damagetimer = 1f;
            }
        }

        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }
    }
    private void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    IEnumerator WaitDamage(float time, GameObject target)
    {
        //防止暂离吃重重置后的攻击
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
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
            Enemy enemy1 = target.GetComponent<Enemy>();
            // Besides full physical damage, a landed hit adds 10% of currentATK as SAN element
            // damage.
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectwater, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                enemy1.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                enemy1.ElementDamage(enemy.currentATK * 0.1f, ELEMENTTYPE.SAN);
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
            // 播放Xuanyun动画
            animator.SetTrigger("Xuanyun");
            // 设置timer为0，允许被动移动
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }
    private void Talent()
    {
        animator.SetTrigger("Skill");
        audioSource2.Play();
        effect.SetActive(true);
        // Both timers are set to 1 s and mirrored at once, so the first attack waits a second
        // after the skill starts.
        attackTimer = 1f;
        atkmotivationtimer = 1f;
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;
        isEffected = true;
        // Called with 5, float.MaxValue and MOVESPEEDAD.
        enemyBUFF.AddBUFF(5, float.MaxValue, BUFFTYPE.MOVESPEEDAD);
    }
}
