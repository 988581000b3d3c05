/*
 * Runs a melee unit's attack cycle. Update starts an attack when the closest target is alive,
 * targetable and within currentATDS + 0.4, counts the timers down and copies them into
 * EnemyAttack. WaitDamage applies the hit once the wind-up, stretched by currentATI/BASEATI, has
 * passed. The first time HP falls to half of BASEHP, enemy.BASEPhysicalMiss rises by one for 10
 * seconds and is then lowered back. Control flags cancel the pending attack and freeze the
 * animator.
 */
using System.Collections;
using UnityEngine;

public class Shanbi : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public System.Collections.Generic.List<GameObject> target;

    //能否攻击
    public bool alive;

    private Coroutine attackcoroutine = null;
    //出伤害的时间点
    public float attackdamagetime;
    //激活战意时间
    public float atkmotivationtime;
    //攻击计时器
    public float attackTimer;
    //激活战意计时器
    public float atkmotivationtimer;
    //天赋
    public float talentTimer;
    /// <summary>
    /// Set by Talent and not cleared anywhere in this class, so the trait triggers once per unit.
    /// </summary>
    public bool isEffected;
    /// <summary>
    /// Guards the undo, so BASEPhysicalMiss is lowered once after the 10 s window ends.
    /// </summary>
    private bool talentReverted;
    public AudioSource audioSource;
    /// <summary>
    /// Registers the audio source, caches sibling components, copies the attack timings from
    /// EnemyAttack once and picks the opposing faction's list.
    /// </summary>
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);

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
        //受到控制技能
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Drops any pending WaitDamage, so no hit lands while isxuanyun or isdongjie is set.
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        //受到强制眩晕
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit!=null)
        {
            // Zeroing the timer stops this branch from repeating next frame; the attack branch
            // then halts at its own iszhanli check.
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        //攻击逻辑
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && 
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && 
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && 
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS+0.4f && attackTimer <= 0 && 
            !enemy.isxuanyun && !enemy.isdongjie)
        {
            //只要被挡住就不攻击
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // Returning skips the rest of this frame, including the timer countdowns, the
                // talent check and the copies into EnemyAttack.
                return;
            }
            Attack();
            attackTimer = enemy.currentATI;
            // Set at once so no second attack starts next frame; WaitDamage replaces
            // atkmotivationtimer with a value scaled by currentATI/BASEATI.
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

        if (attackTimer <= 0)
        {
            // Fires on every frame the attack timer is spent, not once per attack.
            animator.SetTrigger("Shou");
        }

        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        // With BASEHP 1000, this triggers once currentHP is 500 or less.
        if(enemy.currentHP <= enemy.BASEHP * 0.5f && isEffected == false)
        {
            Talent();
        }

        if(talentTimer > 0)
        {
            talentTimer -= Time.deltaTime;
        }

        //如果天赋
        if(isEffected && talentTimer <= 0 && !talentReverted)
        {
            // Undo the BASEPhysicalMiss raise from Talent once, when the boost ends.
            enemy.BASEPhysicalMiss--;
            talentReverted = true;
        }

        //对没有能力造成伤害的情况做处理
        if (enemy.alive == false && alive == true)
        {
            // The local flag makes this run only once, after the Enemy dies.
            alive = false;
            StopAllCoroutines();
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    private void Attack()
    {
        //禁用移动动画
        animator.SetBool("IsMoving", false);

        //生成弓箭
        enemyMove.SetClip();

        // The closest target is captured now, so a later change of closest target does not
        // redirect this hit.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    /// <summary>
    /// One wait covers the whole wind-up with no effect point. Example: time 0.5, currentATI 1.5
    /// and BASEATI 1 give an animator speed of about 0.67 and a 0.75 s wait before the hit.
    /// </summary>
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        //播放攻击动画
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);

        //时间为动画时间的百分比（近战单位一般刚出手拿起武器动画） 

        //对目标进行伤害
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            //攻击处判断受到强制眩晕
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            var targetScript = target.GetComponent<Enemy>();

            // While mabitimes is above zero, the hit deals no damage and uses up one count; zero
            // is checked first, so a damaging hit never decrements.
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectlittle, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);

                targetScript.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            // The target is gone or dead: the timers and their EnemyAttack copies are zeroed, so
            // the next Update can try again at once.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }

    //如果天赋
    private void Talent()
    {
        isEffected = true;
        enemy.BASEPhysicalMiss++;
        // Starts the 10 s window that Update counts down before the undo.
        talentTimer = 10;
    }
}
