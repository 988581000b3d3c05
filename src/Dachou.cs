/*
 * Runs a unit with a melee attack, a ranged attack and a one-way form change. Each frame Update
 * checks EnemyMove's closest target. When the target is in range and the cooldown is over, it
 * starts a melee hit on the blocking unit (Attack2, then WaitDamage) or, when unblocked, a
 * projectile (Attack, then WaitInstantiate). Both paths keep attackTimer and atkmotivationtimer,
 * which Update copies into EnemyAttack. Enemy.OnChangeForm, hooked in Start, leads to ChangeForm,
 * which cancels pending attacks, sets is2 so no new attack starts, and runs WaitChangeForm's blast
 * and protected window before Update's HP drain begins.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Dachou : MonoBehaviour
{

    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;

    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;

    public List<GameObject> target;

    /// <summary>
    /// Local latch compared with enemy.alive so the death cleanup in Update runs once.
    /// </summary>
    public bool alive;
    private Coroutine attackcoroutine;
    public float attackdamagetime;

    public float atkmotivationtime;
    public float attackTimer = 0f; //攻击冷却时间  
    public float atkmotivationtimer = 0f;

    /// <summary>
    /// Rebuilt by each ranged Attack; after sorting, element 0 is the shot's target.
    /// </summary>
    public List<GameObject> enemies;

    public GameObject Bullet;
    public GameObject inspoint;

    public float rangedatkdamagetime;
    public float rangedatkmotivationtime;

    /// <summary>
    /// Set by ChangeForm and never cleared here; once true it blocks new attacks and enables the HP
    /// drain.
    /// </summary>
    public bool is2;

    public float stuntime;

    public GameObject aeffect;
    public GameObject aeffect2;
    public GameObject lunziyan;
    public GameObject baozha;

    public GameObject damageeffect;

    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;
    public AudioSource audioSource4;

    /// <summary>
    /// The Animator is taken from the spine object that Enemy exposes, not from this object.
    /// </summary>
    private void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);
        AudioManager.Instance.AddAudioSource(audioSource4);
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


         enemy.OnChangeForm += HandleChangeForm;

    }
    void Update()
    {
        // Drain waits until WaitChangeForm clears isUntargetable; at 650 per second, 6500
        // remaining HP lasts 10 seconds.
        if (is2 && !enemy.isUntargetable)
        {
            enemy.currentHP -= 650f * Time.deltaTime;
        }

        // Stun or freeze cancels every coroutine, including an attack in wind-up, and zeroes both
        // timers so an attack can start once control ends.
        if(enemy.isxuanyun||enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }


        // While iszhanli is set and a unit blocks this one, a running cooldown and its coroutine
        // are cancelled and Xuanyun plays.
        if (attackTimer > 0f && enemy.iszhanli == true && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        if (enemy.alive == true)
        {
            // Attack gate: live, targetable closest target, own grid cell not an obstacle,
            // distance strictly under currentATDS + 0.4 (ATDS 1.5 needs under 1.9), cooldown over,
            // not stunned, frozen or transformed.
            if (enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(this.gameObject.transform.position)) == false && Vector3.Distance(enemyMove.closestTarget.transform.position, this.gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie && !is2)
            {
                if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
                {
                    // Returning skips this frame's countdowns, the copy into EnemyAttack, the
                    // death check and the animator freeze.
                    return;
                }
                if (enemyMove.BlockUnit != null)
                {
                    Attack2();
                    attackTimer = enemy.currentATI;
                    // Unscaled values that WaitDamage replaces 0.01 s later with interval-scaled
                    // ones; the ranged path sets its own timers inside Attack.
                    atkmotivationtimer = atkmotivationtime;
                }
                else
                {
                    Attack();
                }
            }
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

        if (enemy.alive == false && alive == true)
        {
            alive = false;
            StopAllCoroutines();
        }

        // Placed last so the pause wins over any animator speed set earlier in the frame.
        if (enemy.isxuanyun == true || enemy.isdongjie == true)
        {
            animator.speed = 0f;
        }


    }
    void Attack()
    {
        enemyMove.SetClip();
            attackTimer = enemy.currentATI;
            atkmotivationtimer = rangedatkmotivationtime;
            // Animation speed is inverse to the attack interval: BASEATI 2 and currentATI 1 play
            // at speed 2.
            animator.speed = enemy.BASEATI / enemy.currentATI;

            enemies.Clear();
            // Candidates come from EnemyMove's list and must be within currentATDS + 0.4 inclusive
            // and neither untargetable nor isYinni.
            foreach (GameObject enemyGameObject in enemyMove.target)
            {
                if (enemyGameObject != null && Vector3.Distance(enemyGameObject.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !enemyGameObject.GetComponent<Enemy>().isUntargetable && !enemyGameObject.GetComponent<Enemy>().isYinni)
                {
                    enemies.Add(enemyGameObject); // 添加敌人到列表中
                }
            }
            // With no candidate the cooldown is refunded in this script and in EnemyAttack, so
            // Update retries next frame.
            if (enemies.Count == 0)
            {
            attackTimer = 0f;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
            }
            animator.SetBool("IsMoving", false);
            animator.SetTrigger("Attack");

            // Taunted units sort first (true above false when descending), then nearer ones.
            enemies = enemies
                .Select(enemyGameObject => new
                {
                    GameObject = enemyGameObject,
                    EnemyComponent = enemyGameObject.GetComponent<Enemy>()
                })
                .OrderByDescending(x => x.EnemyComponent.isTaunt) // 优先选择已嘲讽的敌人
                .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
                .Select(x => x.GameObject)
                .ToList();

            attackcoroutine = StartCoroutine(WaitInstantiate(rangedatkdamagetime, enemies[0]));        
    }

    void Attack2()
    {
        audioSource2.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.BlockUnit));
        
    }

    /// <summary>
    /// Wind-up scales with the interval: time 1, currentATI 1, BASEATI 2 waits 0.4 s, shows
    /// aeffect, then 0.1 s more.
    /// </summary>
    private IEnumerator WaitInstantiate(float time, GameObject target)
    {
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI - 0.1f);
        aeffect.SetActive(true);
        yield return new WaitForSeconds(0.1f);


        // A block under iszhanli arriving during wind-up cancels the shot and frees the cooldown.
        if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            aeffect.SetActive(false);
            yield break;
        }



        // A pending mabitimes charge replaces the shot with TriggerShockEffect and is consumed;
        // the shot fires only with no charge left.
        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                audioSource.Play();
                GameObject bullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
            bullet.GetComponent<DachouBullet>().enemy = enemy;
            // The bullet aims at the target's position at this moment.
            bullet.GetComponent<DachouBullet>().target = target.transform.position;
                bullet.GetComponent<DachouBullet>().atk = enemy.currentATK;
            }
            else
            {
                // A target that died or vanished during wind-up plays Xuanyun and refunds the
                // cooldown.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0f;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }

        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
        yield return new WaitForSeconds(3.3f);
        aeffect.SetActive(false);
    }

    /// <summary>
    /// Update has already set unscaled timers; after 0.01 s these scaled ones replace them.
    /// </summary>
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // atkmotivationtime 1 with currentATI 1.5 and BASEATI 1 gives a 1.5 s motion lock.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack2");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI - 0.2f);
        aeffect2.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        // The blocker captured when Attack2 started must still exist and be alive; the hit deals
        // three times currentATK.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                aeffect2.SetActive(false);
                yield break;
            }

            Enemy targetEneny = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                Instantiate(damageeffect, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                targetEneny.TakeDamage(enemy, enemy.currentATK * 3f, DAMAGETYPE.PHYSICAL);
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
            attackTimer = 0f;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
        yield return new WaitForSeconds(2f);
        aeffect2.SetActive(false);
    }

    /// <summary>
    /// Sets invincibility, untargetability, unblockability, a CONTROLTYPE.ZIFU control lasting
    /// float.MaxValue, and stun and freeze resistance; WaitChangeForm clears all but the control.
    /// </summary>
    public void ChangeForm()
    {
        StopAllCoroutines();
        is2 = true;
        enemy.isinvincible = true;
        enemy.GetControlled(CONTROLTYPE.ZIFU, float.MaxValue);
        enemy.isUntargetable = true;
        enemy.isunblockable = true;
        // Zeroing before adding leaves DEFADNUM at exactly 200, while move speed and MRADNUM are
        // added on top of their current values.
        enemyBUFF.DEFAD = 0;
        enemyBUFF.DEFADNUM = 0;
        enemyBUFF.MOVESPEEDADNUM += 0.7f;
        enemyBUFF.DEFADNUM += 200;
        enemyBUFF.MRADNUM += 30;
        enemy.isFar = false;
        enemy.isxuanyunkangkangxing = true;
        enemy.isdongjiekangxing = true;
        // Started after StopAllCoroutines so that call cannot cancel it.
        StartCoroutine(WaitChangeForm());
        
    }

    /// <summary>
    /// 2.17 s in, every targetable opponent within 3.4 units is stunned for stuntime and takes 1.5
    /// times currentATK; 6.5 s later the protections clear.
    /// </summary>
    private IEnumerator WaitChangeForm()
    {
        lunziyan.SetActive(false);
        yield return new WaitForSeconds(2.17f);
        audioSource3.Play();
        Instantiate(baozha, this.gameObject.transform.position, Quaternion.identity);

        // The loop variable shadows the enemy field, so the owner is reached through this.enemy.
        foreach (GameObject enemy in enemyMove.target)
        {
            if (Vector3.Distance(enemy.transform.position, this.gameObject.transform.position) <= 3.4f && enemy.GetComponent<Enemy>() != null && !enemy.GetComponent<Enemy>().isUntargetable)
            {
                enemy.GetComponent<Enemy>().GetControlled(CONTROLTYPE.XUANYUN, stuntime);
                enemy.GetComponent<Enemy>().TakeDamage(this.enemy, this.enemy.currentATK * 1.5f, DAMAGETYPE.PHYSICAL);
            }
        }
        yield return new WaitForSeconds(6.5f);
        audioSource4.Play();
        enemy.isUntargetable = false;
        enemy.isunblockable = false;
        enemy.isinvincible = false;
        enemy.isdongjiekangxing = false;
        enemy.isxuanyunkangkangxing = false;
        // Cooldown is freed, but is2 still blocks attacks in Update.
        attackTimer = 0;
    }

    private void OnDisable()
    {
        enemy.OnChangeForm -= HandleChangeForm;

    }

    private void HandleChangeForm()
    {
        ChangeForm();
    }
}
