/*
 * Runs one unit's single-target melee attack cycle. Each frame Update checks that
 * enemyMove.closestTarget is alive, targetable and within currentATDS plus 0.4, that the unit's
 * own grid cell is not an obstacle, and that neither the cooldown nor isxuanyun/isdongjie blocks
 * it. It then calls Attack, which starts the WaitDamage coroutine. The coroutine scales the
 * animation by attack interval, spawns daoguang partway through the swing and deals physical
 * damage at the end. Update and the coroutine share attackTimer and atkmotivationtimer, which are
 * copied into EnemyAttack every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Eyu: MonoBehaviour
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
    /// Kept so Update can stop just this swing when iszhanli is set while a BlockUnit exists.
    /// </summary>
    private Coroutine attackcoroutine;

    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;        // 攻击计时器
    public float atkmotivationtimer;
    /// <summary>
    /// Share of attackdamagetime that passes before daoguang spawns; the remainder passes before
    /// damage lands.
    /// </summary>
    [Range(0, 1)] public float atkeffectrate; // 攻击前摇比

    public GameObject daoguang;

    public AudioSource audioSource;

    // Use this for initialization
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = GetComponent<EnemyMove>();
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
        // 眩晕时停止所有协程
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Stopping every coroutine cancels a pending hit mid-swing, and zeroing both timers
            // lets the unit attack as soon as the state ends.
            this.StopAllCoroutines();

            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        // A swing already counting down is cancelled once iszhanli and a BlockUnit coincide, and
        // the "Xuanyun" trigger plays instead.
        if (attackTimer > 0&& enemy.iszhanli&&enemyMove.BlockUnit!=null)
        {
            attackTimer= 0;
            if (attackcoroutine != null)
            {
                // 停止当前的协程
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // 检查是否有目标进入攻击范围
        if (enemy.alive&&enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable
            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(this.gameObject.transform.position))
            && Vector3.Distance(enemyMove.closestTarget.transform.position, this.gameObject.transform.position) < enemy.currentATDS + 0.4f
            && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {       
            // Returning here also skips this frame's timer countdown and the copy into
            // EnemyAttack.
            if (enemy.iszhanli&&enemyMove.BlockUnit!=null)
            {
                return;
            }
            // 进行攻击
            Attack();
            // WaitDamage sets the cooldown again after its 0.01 s delay, using currentATI as it
            // stands then.
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;
        }

        // 更新计时器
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

        // The local alive flag makes this run only on the first frame after enemy.alive turns
        // false.
        if (!enemy.alive && alive)
        {
            alive = false;
            this.StopAllCoroutines();
        }
        // 眩晕时停止动画层
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Placed last so it overrides any animator.speed set earlier in the frame while either
            // state lasts.
            animator.speed = 0;
        }
    }

    void Attack()
    {

        animator.SetBool("IsMoving", false);

        enemyMove.SetClip();

        // 启动攻击冷却协程
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    /// <summary>
    /// target is captured at swing start, so the hit lands on that unit even if closestTarget
    /// changes meanwhile.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        // With BASEATI 1 and currentATI 2 the animation plays at 0.5 speed, and both waits below
        // double to match.
        animator.speed = enemy.BASEATI / enemy.currentATI;

        // Example: time 0.6, atkeffectrate 0.5, BASEATI 1, currentATI 2 gives 0.6 s before
        // daoguang and another 0.6 s before damage.
        yield return new WaitForSeconds(time *atkeffectrate* enemy.currentATI/enemy.BASEATI);
        InsDaoguang();

        yield return new WaitForSeconds(time * (1-atkeffectrate) * enemy.currentATI / enemy.BASEATI);


        // A target that was destroyed or died during the wind-up zeroes both timers and their
        // EnemyAttack copies, so a new swing can start at once.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // The hit is cancelled and no damage is dealt.
                yield break;
            }

            Enemy targetEnemy = target.GetComponent<Enemy>();
            // If mabitimes is above zero, TriggerShockEffect runs instead of the hit and one count
            // is used up.
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectblack, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                targetEnemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                // Each landed hit also lowers the target's DEFADNUM by 10.
                targetEnemy.gameObject.GetComponent<EnemyBUFF>().DEFADNUM -= 10;
                audioSource.Play();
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
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }

    }
    private void InsDaoguang()
    {
        if (daoguang != null)
        {
            GameObject obj = Instantiate(daoguang, this.gameObject.transform.position, Quaternion.identity);
            if (enemyMove.closestTarget != null)
            {
                // The effect is mirrored to match the sign of the spine's x scale.
                if (spine.transform.localScale.x > 0)
                {
                    obj.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    obj.transform.localScale = new Vector3(-1, 1, 1);
                }
            }

        }
    }
}
