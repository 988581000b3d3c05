/*
 * Runs a melee unit's attack cycle with optional effects. Update starts an attack when the closest
 * target is alive, targetable and within currentATDS + 0.4, counts the timers down and copies them
 * into EnemyAttack. WaitDamage plays the wind-up stretched by currentATI/BASEATI. At the
 * atkeffectrate point it turns on aeffect and a left or right effect and spawns the slash; at the
 * end it applies currentATK physical damage. The effect objects and the second audio source may be
 * left unassigned and are null-checked before use.
 */
using System.Collections;
using UnityEngine;
public class Shitouren : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public System.Collections.Generic.List<GameObject> target;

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




    /*—————————————权能————————————————————————*/
    public GameObject damageeffect;
    /// <summary>
    /// Enabled at the effect point of each attack, whichever side the target is on.
    /// </summary>
    public GameObject aeffect;
    /// <summary>
    /// Enabled instead of aeffectright when the closest target's x is not greater than this unit's,
    /// which includes equal x.
    /// </summary>
    public GameObject aeffectleft;
    public GameObject aeffectright;
    public GameObject daoguang;
    [Range(0f, 1f)]
    public float atkeffectrate;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    /// <summary>
    /// audioSource is registered unconditionally, audioSource2 only when assigned; the attack
    /// timings are copied from EnemyAttack once.
    /// </summary>
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        if (audioSource2 != null)
        {
            AudioManager.Instance.AddAudioSource(audioSource2);
        }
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
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            // Zeroing the timer stops this branch from repeating next frame; the attack branch
            // then halts at its own iszhanli check.
            attackTimer = 0;
            animator.SetTrigger("Xuanyun");
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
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
                // Returning skips the rest of this frame, including the countdowns and the copies
                // into EnemyAttack.
                return;
            }
            Attack();
            attackTimer = enemy.currentATI;
            // This value is unscaled; WaitDamage replaces it after 0.01 s with atkmotivationtime
            // scaled by currentATI/BASEATI.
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

        //对没有能力造成伤害的情况做处理
        if (enemy.alive == false && alive == true)
        {
            alive = false;
            // The local flag makes this run only once, after the Enemy dies.
            StopAllCoroutines();
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Freezes the animation; in this class only WaitDamage sets animator.speed again.
            animator.speed = 0;
        }
    }

    private void Attack()
    {
        if (audioSource2 != null) { audioSource2.Play(); }
        //生成弓箭
        //禁用移动动画
        animator.SetBool("IsMoving", false);

        enemyMove.SetClip();

        // The closest target is captured now, so the hit does not follow a change of closest
        // target.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    /// <summary>
    /// Example: time 0.8, atkeffectrate 0.25, currentATI 1 and BASEATI 1 put the effects at about
    /// 0.21 s and the hit at about 0.81 s after the call; doubling currentATI doubles both waits
    /// and halves the animator speed.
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


        if (aeffect != null)
        {
            aeffect.SetActive(true);
        }


        // The side is picked from the closest target at this moment, which can differ from the
        // target captured when the attack began.
        if (enemyMove.closestTarget != null)
        {
            if (enemyMove.closestTarget.transform.position.x > gameObject.transform.position.x)
            {
                if (aeffectright != null)
                {
                    aeffectright.SetActive(true);
                }
            }
            else
            {
                if (aeffectleft != null)
                {
                    aeffectleft.SetActive(true);
                }
            }
        }

        //时间为动画时间的百分比（近战单位一般刚出手拿起武器动画）
        //创建特效
        if (daoguang != null)
        {
            InsDaoguang();
        }

        // The two waits add up to time × currentATI/BASEATI, whatever atkeffectrate is.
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

            if (enemy.mabitimes == 0)
            {
                // With no damageeffect assigned, the shared effect from EnemyManager is spawned
                // instead.
                if (damageeffect == null)
                {
                    Instantiate(EnemyManager.Instance.damageeffectlittle, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                }
                else
                {
                    Instantiate(damageeffect, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                }

                targetScript.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);

                audioSource.Play();
            }

            // While mabitimes is above zero, the hit deals no damage and uses up one count; zero
            // is checked first, so a damaging hit never decrements.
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
