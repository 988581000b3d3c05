/*
 * Runs a per-frame melee loop for one unit, with two additions: while alive the unit regains 250
 * HP per second, clamped to BASEHP, and each attack shows aeffect partway through the wind-up.
 * Update gates and starts attacks, counts down the timers and copies them into EnemyAttack.
 * WaitDamage, started by Attack, performs the delayed hit. Start must run first to cache the
 * sibling components and pick the opposing faction's list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Hongmao : MonoBehaviour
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
    /// Fraction of the scaled hit delay that passes before aeffect is shown, with the rest passing
    /// before damage. At 0 the effect shows at once; at 1 it shows just before the hit.
    /// </summary>
    [Range(0f, 1f)]
    public float atkeffectrate;
    public GameObject aeffect;
    public AudioSource audioSource;
    /// <summary>
    /// audioSource2 plays when an attack starts, and audioSource plays on a landed hit.
    /// </summary>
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
        // If the unit becomes held and blocked mid-attack, the pending hit is cancelled, the timer
        // is zeroed and the Xuanyun trigger is set.
        if (attackTimer > 0f && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }

            animator.SetTrigger("Xuanyun");
        }
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && 
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable 
            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))
            && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0.0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // A held, blocked unit does not attack; the countdown, regeneration and death check
            // below still run.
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

        // Regeneration is 250 HP per second of frame time, about 4.2 per frame at 60 fps. The
        // clamp below runs every frame, so this script leaves HP at most BASEHP when Update ends.
        if (enemy.alive)
        {
            enemy.currentHP += Time.deltaTime * 250f;
        }

        if (enemy.currentHP > enemy.BASEHP)
        {
            enemy.currentHP = enemy.BASEHP;
        }
        // The local alive flag makes the coroutine stop happen once, on the frame death is first
        // seen.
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
        audioSource2.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    /// <summary>
    /// The scaled delay is split around the effect. With time 0.6, atkeffectrate 0.25 and
    /// currentATI equal to BASEATI, aeffect appears after 0.15 s and the hit 0.45 s later, 0.6 s in
    /// total. A faster currentATI shortens both parts in proportion.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {
        //防止暂离吃重重置后的攻击
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        // 设置动画播放速度倍率
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // 等待动画完成
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        aeffect.SetActive(true);
        yield return new WaitForSeconds(time * (1-atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            // If the unit is held and blocked when the hit would land, it deals no damage, and the
            // timer is zeroed so another attack may start.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy enemy1 = target.GetComponent<Enemy>();
            // Damage lands only with no mabitimes charges left; otherwise one charge is spent on
            // the shock effect instead.
            if (enemy.mabitimes == 0)
            {
                audioSource.Play();
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                enemy1.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
}
