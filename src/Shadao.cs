/*
 * Drives one melee unit's attack cycle frame by frame and adds two states to it. The isYinni flag
 * drops while the unit is blocked and comes back after 3 unblocked seconds. The isqianghua charge
 * doubles the next hit that lands. Update checks control flags, starts an attack when the closest
 * target is alive, targetable and in range, counts the timers down and copies them into
 * EnemyAttack. Attack starts WaitDamage, which stretches its waits by currentATI/BASEATI, spawns
 * the slash effect partway through and applies damage at the end.
 */
using System.Collections;
using UnityEngine;

public class Shadao : MonoBehaviour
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



    /// <summary>
    /// Handle to the running WaitDamage, so the forced-stun branch in Update can cancel just that
    /// attack.
    /// </summary>
    private Coroutine attackcoroutine = null;
    //出伤害的时间点
    public float attackdamagetime;
    //激活战意时间
    public float atkmotivationtime;
    //攻击计时器
    public float attackTimer;
    //激活战意计时器
    public float atkmotivationtimer;



    /*—————————————权能————————————————————————*/

    //攻击时出现的刀光
    public GameObject daoguang;
    //特效出现的时间点
    [Range(0f, 1f)]
    public float atkeffectrate;

    //强化
    public GameObject qianghuaeffect;
    //普攻未阻挡时附加不可被阻挡
    public GameObject yinni;
    //计时器完令敌人变为普通敌人
    public float huifuyinnitimer;
    /// <summary>
    /// Set in Start and again when isYinni recovers; the first hit that lands clears it, and it
    /// also decides whether the slash effect spawns.
    /// </summary>
    public bool isqianghua;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    /// <summary>
    /// Caches sibling components and copies attackdamagetime and atkmotivationtime from EnemyAttack
    /// once, so later changes there are not picked up. The target list is the opposing faction's
    /// list; a faction other than BLUE or RED leaves it unset.
    /// </summary>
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

        // The unit starts with both isYinni and the charged hit active.
        enemy.isYinni = true;
        isqianghua = true;

    }

    void Update()
    {
        if(enemyMove.BlockUnit != null)
        {
            enemy.isYinni = false;
        }

        // The timer advances only while the unit is unblocked and not isYinni. Being blocked again
        // pauses it without a reset, so progress carries over: 2 s free, then blocked, then 1 s
        // free restores isYinni.
        if(enemyMove.BlockUnit == null && enemy.isYinni == false)
        {
            huifuyinnitimer += Time.deltaTime;

            if(huifuyinnitimer >= 3)
            {
                enemy.isYinni = true;
                isqianghua = true;
                huifuyinnitimer = 0;
            }
        }

        if(isqianghua == true)
        {
            qianghuaeffect.SetActive(true);
        }
        else
        {
            qianghuaeffect.SetActive(false);
        }

        // Runs before the yinni visual update, so a dead unit hides that effect in the same frame.
        if(enemy.alive == false)
        {
            enemy.isYinni = false;
        }

        if(enemy.isYinni == true)
        {
            yinni.SetActive(true);
        }
        else
        {
            yinni.SetActive(false);
        }

        // Stopping every coroutine drops any pending WaitDamage, so a hit in progress never lands
        // while isxuanyun or isdongjie is set.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        //受到强制眩晕
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            // Zeroing the timer stops this branch from firing again next frame; the attack branch
            // below then halts at its own iszhanli check while the unit stays blocked.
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
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 &&
            !enemy.isxuanyun && !enemy.isdongjie)
        {
            //只要被挡住就不攻击
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // Returning skips the rest of this frame, so atkmotivationtimer does not count
                // down and EnemyAttack keeps last frame's copies.
                return;
            }
            // This is reached only if the unit stands off obstacle cells, no control flag is set,
            // and the target is within currentATDS + 0.4 (1.4 units for a range of 1).
            Attack();
            // Set at once so the next frame cannot start a second attack; WaitDamage sets it again
            // after its short first wait.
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

        // The local alive flag makes this run only once, on the first frame after the Enemy dies.
        if (enemy.alive == false && alive == true)
        {
            alive = false;
            StopAllCoroutines();
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Freezes the animation; in this class only WaitDamage sets animator.speed again, when
            // the next attack starts.
            animator.speed = 0;
        }
    }

    private void Attack()
    {
        //播放普攻音效
        audioSource.Play();

        //禁用移动动画
        animator.SetBool("IsMoving", false);

        //生成弓箭
        enemyMove.SetClip();

        // The closest target is captured now, so the hit goes to this unit even if the closest
        // target changes during the wind-up.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    /// <summary>
    /// Both waits are stretched by currentATI/BASEATI while the animator speed shrinks by the same
    /// ratio. Example: time 0.6, atkeffectrate 0.5, currentATI 2 and BASEATI 1 give speed 0.5 and
    /// two waits of 0.6 s, so damage lands about 1.21 s after the call.
    /// </summary>
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        //播放攻击动画
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;

        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        //时间为动画时间的百分比（近战单位一般刚出手拿起武器动画）

        //创建特效
        if (isqianghua == true)
        {
            InsDaoguang();
        }

        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        //对目标进行伤害

        if (target != null && target.GetComponent<Enemy>().alive)
        {
            //攻击处判断受到强制眩晕
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // The hit is cancelled while under forced stun.
                attackTimer = 0;
                yield break;
            }
            var targetScript = target.GetComponent<Enemy>();

            // While mabitimes is above zero, a hit deals no damage; it triggers the shock effect
            // and uses up one count instead. Zero is checked first, so a damaging hit never also
            // decrements the count.
            if (enemy.mabitimes == 0)
            {
                audioSource2.Play();

                if (isqianghua == true)
                {
                    Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);

                    // The charged hit deals double currentATK and clears isqianghua, so later hits
                    // are normal until isYinni is restored.
                    targetScript.TakeDamage(enemy, enemy.currentATK * 2, DAMAGETYPE.PHYSICAL);
                    isqianghua = false;
                }
                else
                {
                    targetScript.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                }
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
            // The target is gone or dead: both timers and their EnemyAttack copies are zeroed, so
            // the next Update can start a new attack at once.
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
            GameObject daoguangInstantiate = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            if (enemyMove.closestTarget != null)
            {
                // Matches the slash to the spine's facing, with a scale x of zero counted as left;
                // with no closest target, the prefab's own scale is kept.
                if (spine.transform.localScale.x > 0)
                {
                    daoguangInstantiate.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    daoguangInstantiate.transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }
    }
}
