/*
 * Runs a melee unit's attack loop on the shared Enemy, EnemyMove, EnemyAttack and EnemyBUFF
 * components. Update handles control states and, when closestTarget can be attacked, calls Attack,
 * which starts WaitDamage. WaitDamage plays the animation, shows aeffect part way through and then
 * applies physical damage directly. Once current HP falls to half of BASEHP, Talent grants
 * one-time buffs and immunity to XUANYUN and DONGJIE.
 */
using System.Collections;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class Zhengqizhanche : MonoBehaviour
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
    public float attackdamagetime, atkmotivationtime;
    public float attackTimer;//攻击计时器  
    public float atkmotivationtimer;

    /// <summary>
    /// Fraction of the damage delay before aeffect is shown; the rest elapses before the hit.
    /// Example: delay 0.6, rate 0.5, currentATI equal to BASEATI shows the effect at 0.3 s and hits
    /// at 0.6 s, after the initial 0.01 s wait.
    /// </summary>
    [Range(0, 1)]
    public float atkeffectrate;
    public GameObject aeffect;



    /// <summary>
    /// Latches Talent so it applies once even while HP stays below half.
    /// </summary>
    public bool isTalentEffected;
    public GameObject effect;


    public AudioSource audioSource;
    public AudioSource audioSource2;
    // Start is called before the first frame update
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
        if (enemy.faction == FACTION.BLUE) { target = EnemyManager.Instance.RedEnemies; }
        if (enemy.faction == FACTION.RED) { target = EnemyManager.Instance.BlueEnemies; }
    }

    // Update is called once per frame
    void Update()
    {

        // Stun or freeze cancels the pending WaitDamage and zeroes both countdowns every frame.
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


        // Attack gate: own cell is not an obstacle, a live, targetable closestTarget is within
        // currentATDS plus 0.4, the cooldown has expired, and neither isxuanyun nor isdongjie is
        // set.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive &&
                !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
                Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 &&
                !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }

            Attack();

            // Set immediately so the gate stays closed; after 0.01 s WaitDamage overwrites both,
            // scaling the motivation time by currentATI.
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;
        }


        if (attackTimer > 0) attackTimer -= Time.deltaTime;
        if (atkmotivationtimer > 0) atkmotivationtimer -= Time.deltaTime;

        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;


        // Example: with a BASEHP of 1000, this triggers at 500 or below.
        if (enemy.currentHP <= enemy.BASEHP * 0.5f && !isTalentEffected)
        {
            Talent();
            isTalentEffected = true;
            effect.SetActive(true);
        }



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
        audioSource.Play();
        animator.SetBool("IsMoving", false);

        enemyMove.SetClip();

        // The target is captured now; damage lands on it even if closestTarget changes during the
        // wait.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);//计算最终攻击时间
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;


        animator.SetTrigger("Attack");


        // Example: currentATI twice BASEATI halves the animator speed and doubles both waits
        // below.
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        aeffect.SetActive(true);
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);

        // Checked only after the full delay; a target that died meanwhile leads to the Xuanyun
        // trigger and a timer reset.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            // iszhanli with a blocker at hit time cancels the damage and clears the cooldown.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy targetComponent = target.GetComponent<Enemy>();

            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectlittle, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                targetComponent.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                audioSource2.Play();
            }
            // Paralysed: no damage; one mabitimes count is consumed instead.
            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes -= 1;//结算麻痹伤害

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

    /// <summary>
    /// Enabling resistance and then clearing current XUANYUN and DONGJIE also removes controls
    /// already applied; the speed buffs stack on EnemyBUFF.
    /// </summary>
    void Talent()
    {
        enemyBUFF.MOVESPEEDAD++;
        enemyBUFF.ATKSPDADNUM += 100;
        enemy.isxuanyunkangkangxing = true;
        enemy.isdongjiekangxing = true;
        enemy.RemoveControl(CONTROLTYPE.XUANYUN);
        enemy.RemoveControl(CONTROLTYPE.DONGJIE);

    }
}
