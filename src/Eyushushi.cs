/*
 * Runs one unit with two attacks, chosen by whether enemyMove.BlockUnit is set. When the unit is
 * not blocked, Attack gathers in-range targetable units from enemyMove.target, sorts them and
 * starts WaitDamage1, a magic hit on the first one. When it is blocked, Attack2 starts
 * WaitDamage2, a physical hit for four times currentATK on the blocking unit. Update also adds 300
 * to DEFADNUM for as long as a BlockUnit exists. It shares attackTimer and atkmotivationtimer with
 * the coroutines and copies them into EnemyAttack every frame.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Eyushushi : MonoBehaviour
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
    public float attackTimer;        // 攻击计时器
    public float atkmotivationtimer;
    /// <summary>
    /// Scratch list rebuilt on every Attack call; after sorting, its first entry is the unit that
    /// gets hit.
    /// </summary>
    public List<GameObject> enemies;
    public GameObject effect;

    /// <summary>
    /// Records whether the 300 DEFADNUM bonus is applied, so it is added once per block and removed
    /// once, not every frame.
    /// </summary>
    public bool isdefadd;


    public GameObject defaddeffect;

    /// <summary>
    /// atkeffectrate splits the WaitDamage2 swing, while atkeffectrate2 splits the WaitDamage1
    /// swing.
    /// </summary>
    [Range(0, 1)] public float atkeffectrate; // 攻击前摇比
    [Range(0, 1)] public float atkeffectrate2; // 攻击前摇比
    public GameObject aeffect;//攻击时的特效
    public GameObject daoguang;

    /// <summary>
    /// Timings for the blocked attack; Start does not copy these from EnemyAttack as it does the
    /// first pair.
    /// </summary>
    public float attackdamagetime2;
    public float atkmotivationtime2;

    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;
    public AudioSource audioSource4;
    // Use this for initialization
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);
        AudioManager.Instance.AddAudioSource(audioSource4);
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
        // Example: becoming blocked adds 300 and shows defaddeffect; the first later frame with no
        // BlockUnit subtracts the same 300 and hides it.
        if (enemyMove.BlockUnit != null && !isdefadd)
        {
            isdefadd = true;
            defaddeffect.SetActive(true);
            enemyBUFF.DEFADNUM += 300;
        }
        if (enemyMove.BlockUnit == null && isdefadd)
        {
            isdefadd = false;
            defaddeffect.SetActive(false);
            enemyBUFF.DEFADNUM -= 300;
        }
        // 眩晕时停止所有协程
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Stopping all coroutines cancels whichever swing is pending, and zeroing the timers
            // allows a new one once the state ends.
            this.StopAllCoroutines();

            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        // A swing under way is cancelled when iszhanli and a BlockUnit coincide; the "Xuanyun"
        // trigger plays instead.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                // 停止当前的协程
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // 检查是否有目标进入攻击范围
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable
            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(this.gameObject.transform.position))
            && Vector3.Distance(enemyMove.closestTarget.transform.position, this.gameObject.transform.position) < enemy.currentATDS + 0.4f
            && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning here also skips the countdown and the EnemyAttack copy for this frame.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            // 进行攻击
            if (enemyMove.BlockUnit != null)
            {
                Attack2();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime2;
            }
            else
            {
                Attack();
            }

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

        // The local alive flag limits this to the first frame after death.
        if (!enemy.alive && alive)
        {
            alive = false;
            this.StopAllCoroutines();
        }
        // 眩晕时停止动画层
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    void Attack()
    {
        enemyMove.SetClip();

        animator.SetBool("IsMoving", false);
        // Set before the search so that an empty search can zero them again and let Update retry
        // next frame.
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;

        enemies.Clear();
        foreach (GameObject target in enemyMove.target)
        {
            if (target == null)
            {
                continue;
            }
            
            // 敌人在攻击范围内时再添加到列表
            if (Vector3.Distance(target.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !target.GetComponent<Enemy>().isUntargetable && !target.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(target);
            }
        }
        // No usable unit: both timers and their EnemyAttack copies are reset so another attempt
        // happens on the next frame.
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }

        // Units whose BlockUnit is this unit come first, then isTaunt units, then the nearest;
        // descending order puts true before false. Entries without an Enemy component are dropped.
        enemies = enemies
                    .Select(enemyGameObject => new
                    {
                        GameObject = enemyGameObject,
                        EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                        EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
                    })
                    .Where(x => x.EnemyComponent != null)
                    .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == this.gameObject)
                    .ThenByDescending(x => x.EnemyComponent.isTaunt)
                    .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
                    .Select(x => x.GameObject)
                    .ToList();
        if (enemies[0] != null)
        {
            attackcoroutine = StartCoroutine(WaitDamage1(attackdamagetime, enemies[0]));
        }

    }

    /// <summary>
    /// Plays audioSource at swing start and enables aeffect after time × atkeffectrate2 ×
    /// currentATI / BASEATI. After the rest of the scaled time it deals currentATK as magic damage
    /// and spawns effect on the target.
    /// </summary>
    IEnumerator WaitDamage1(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        audioSource.Play();
        // The animation speed is the inverse of the wait scaling; for example, BASEATI 1 and
        // currentATI 0.5 give speed 2 and halve both waits.
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * atkeffectrate2 * enemy.currentATI / enemy.BASEATI);
        aeffect.SetActive(true);
        yield return new WaitForSeconds(time * (1 - atkeffectrate2) * enemy.currentATI / enemy.BASEATI);
        // A missing or dead target at impact plays "Xuanyun" and zeroes all timers so the next
        // swing is not delayed.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // The hit is cancelled.
                yield break;
            }

            Enemy targetEnemy = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                audioSource2.Play();
                targetEnemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
                InsEffect(target);
            }
            // While mabitimes is above zero, each swing triggers TriggerShockEffect in place of
            // damage and uses up one count.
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
    public void InsEffect(GameObject target)
    {
        Instantiate(effect, target.transform.position, Quaternion.identity);
    }

    /// <summary>
    /// enemyMove.BlockUnit is passed in at swing start, so the hit goes to that unit even if the
    /// block changes during the wind-up.
    /// </summary>
    void Attack2()
    {

        animator.SetBool("IsMoving", false);

        audioSource3.Play();
        enemyMove.SetClip();

        // 启动攻击冷却协程
        attackcoroutine = StartCoroutine(WaitDamage2(attackdamagetime2, enemyMove.BlockUnit));
    }

    IEnumerator WaitDamage2(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // atkmotivationtime2 scaled by currentATI / BASEATI; for example 0.4 with currentATI 2 and
        // BASEATI 1 gives 0.8.
        atkmotivationtimer = atkmotivationtime2 * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack2");
        animator.speed = enemy.BASEATI / enemy.currentATI;

        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        InsDaoguang();

        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);


        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }

            Enemy targetEnemy = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                audioSource4.Play();
                // The blocked hit is physical and four times currentATK; for example, currentATK
                // 50 deals 200 before the target's own handling.
                targetEnemy.TakeDamage(enemy, enemy.currentATK*4f, DAMAGETYPE.PHYSICAL);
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
            // Same reset as the magic swing when the blocking unit is gone or dead at impact.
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
                // Mirrors the spawned effect to the sign of the spine's x scale.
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
