/*
 * Runs one melee unit's attack cycle each frame. Update reads stats and status flags from the
 * sibling Enemy. When EnemyMove's closest target is alive, targetable and within currentATDS plus
 * 0.4, it calls Attack, which hands the strike to the WaitDamage coroutine. The cooldown timers
 * live here and are copied into EnemyAttack every frame. Stun or freeze stops all coroutines and
 * zeroes the timers, and the shield object is hidden once the shield hit counter reads zero.
 */
using System.Collections;
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class Laiyinxiaobing : MonoBehaviour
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
    public GameObject shield;
    public AudioSource audioSource;
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = this.gameObject.GetComponent<EnemyAttack>();
        enemy = this.gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = this.gameObject.GetComponent<EnemyMove>();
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
        // Start grants a count of 1; Update hides the shield object whenever this reads 0.
        enemy.currentATKtimesShield = 1;


    }

    // Update is called once per frame
    void Update()
    {

        if (enemy.currentATKtimesShield == 0)
        {
            shield.SetActive(false);
        }

        // When stunned or frozen, any pending WaitDamage is cancelled and both timers are zeroed,
        // so no hit lands and a new attack may begin once the status clears.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        if (attackTimer > 0)
        {
            // During a cooldown, an iszhanli unit with a BlockUnit drops its pending hit, clears
            // the timer and plays Xuanyun.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                if (attackcoroutine != null)
                {
                    StopCoroutine(attackcoroutine);
                }
                animator.SetTrigger("Xuanyun");
            }
        }


        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f)
        {

            if (attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
            {
                if (enemy.iszhanli && enemyMove.BlockUnit != null)
                {
                    return;
                }
                Attack();
                // WaitDamage sets these again after 0.01 s, with the motivation time scaled by
                // currentATI / BASEATI.
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
            }

        }


        // Timers count down after the attack check, so a timer set this frame already loses this
        // frame's deltaTime.
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0)
        {
            atkmotivationtimer -= Time.deltaTime;
        }


        //为了EnemyMove脚本能获取动画剪辑相关信息
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;






        // Runs only on the frame the unit is first seen dead, cancelling any pending hit.
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }
    void Attack()
    {

        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();

        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));

    }





    /// <summary>
    /// The target is the one captured when Attack ran, not re-read later. Example: attackdamagetime
    /// 0.5, currentATI 2 and BASEATI 1 give an animator speed of 0.5, with the hit landing 0.01 +
    /// 1.0 s after Attack.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {

        yield return new WaitForSeconds(0.01f);

        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");

        // This is the only line in this class that sets the animator speed back above 0 after a
        // stun set it to 0.
        animator.speed = enemy.BASEATI / enemy.currentATI;


        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);



        // If the captured target is destroyed or dead, the swing is abandoned: Xuanyun plays and
        // the timers here and in EnemyAttack are zeroed, so Update can attack again next frame.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy enemyAcomponet = target.GetComponent<Enemy>();
            // While mabitimes is positive, the hit goes to TriggerShockEffect and spends one
            // charge instead of dealing damage.
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                audioSource.Play();
                enemyAcomponet.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }

    }
}
