/*
 * Runs a unit that hits its closest target for magic damage while losing 300 HP per second, and
 * spawns a XuewuBomb effect once its HP reaches zero. Update handles stun and freeze, cancels the
 * attack when the unit is held while blocked, and starts attacks when the target is in range. It
 * also counts down the timers and mirrors them into EnemyAttack. Each attack runs through
 * WaitDamage, which resets the timers after a short delay and deals damage after the scaled damage
 * time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Donglingxuewu : MonoBehaviour
{
    #region 单位的变量

    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;//对应阵营的target
    public bool alive; //死亡
    /// <summary>
    /// Only the latest attack coroutine, so Update can stop it when the unit is held while blocked.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime; //攻击时间
    public float atkmotivationtime; //攻击动机时间
    public float attackTimer;
    public float atkmotivationtimer;
    public GameObject effect;
    /// <summary>
    /// Set when the bomb spawns, so it spawns only once.
    /// </summary>
    public bool iseffected;
    public AudioSource audioSource;
    /// <summary>
    /// Played once when the unit dies, separate from audioSource, which plays on hits.
    /// </summary>
    public AudioSource audioSource2;

    #endregion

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
        else if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
    }

    void Update()
    {
        // Stun or freeze stops the pending hit and clears both timers.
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
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive &&
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))
            && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f
            && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning from Update also skips this frame's countdown, HP drain and bomb check.
            if (enemy.iszhanli && enemyMove.BlockUnit != null) return;
            Attack();
            // Timers are set here at once. WaitDamage sets them again 0.01 s later, with the
            // motivation time scaled by currentATI.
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
        if(enemy.alive)
        {
            // HP keeps falling at 300 per second while alive, even when nothing hits the unit.
            enemy.currentHP -= Time.deltaTime * 300;
        }
        if (!enemy.alive && alive)
        {
            audioSource2.Play();
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
        // Fires when HP reaches 0, whether from the drain or from damage; iseffected keeps it to
        // one bomb.
        if(enemy.currentHP <= 0 && !iseffected)
        {
            iseffected = true;
            WaitBomb();
        }
    }
    private void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    private void WaitBomb()
    {
        // The bomb receives this Enemy as its source.
        GameObject go = Instantiate(effect, transform.position, Quaternion.identity);
        go.GetComponent<XuewuBomb>().enemy = this.enemy;
    }
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // With BASEATI 1 and currentATI 1.5, the motivation timer becomes 1.5 × atkmotivationtime
        // and the animation speed about 0.67.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0; yield break;
            }
            Enemy en = target.GetComponent<Enemy>();
            //无魔弹次数
            if (enemy.mabitimes == 0)
            {
                // With no mabitimes charge, the hit spawns the yellow damage effect, plays the
                // sound and deals currentATK as magic damage. With a charge, the shock effect
                // plays instead and one charge is used.
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                audioSource.Play();
                en.TakeDamage(enemy, enemy.currentATK,DAMAGETYPE.MAGIC);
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
            // A target lost during the windup plays Xuanyun and zeroes the timers here and in
            // EnemyAttack, so a new attack can start next frame.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }

    }
}
