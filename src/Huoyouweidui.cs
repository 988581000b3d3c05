/*
 * Runs one unit's melee attack cycle and its aura with nearby allied Huoyouyingren units. Each
 * frame Update rebuilds the list of same-faction units that carry Huoyouyingren. When one of them
 * is within 1.7, it shows an effect and attaches HuoyouweiduiBUFF to opposing units within 1.4.
 * Attacks start from Update once EnemyMove's target is alive, targetable and in range, and the
 * WaitDamage coroutine then plays the swing, spawns a slash effect and deals physical damage. The
 * timers are copied into EnemyAttack on every frame that reaches the end of Update, and stun,
 * freeze, blocking or death cancel the running coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Huoyouweidui : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;

    /// <summary>
    /// Set in Start to the opposing faction's list from EnemyManager; it holds a reference to that
    /// same list, not a separate one.
    /// </summary>
    public List<GameObject> target;
    public bool alive = false;

    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;

    public GameObject jiangongsu;
    public GameObject Zheshe;

    public bool isZheshe;

    /// <summary>
    /// Cleared and refilled each frame by CheckYingren, so it only holds units that are in the
    /// allied list in the current frame.
    /// </summary>
    public List<GameObject> yingrens;
    public bool iseffect;

    public GameObject daoguang;
    /// <summary>
    /// The share of the damage delay that passes before the slash appears. For example, 0.25 with a
    /// 0.8 s delay at base speed shows the slash after 0.2 s and deals damage 0.6 s later.
    /// </summary>
    [Range(0f, 1.0f)]
    public float atkeffectrate;

    public AudioSource audioSource;
    public AudioSource audioSource2;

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

        isZheshe = true;

        // Adds a flat 70 once when the unit starts; nothing in this class removes it.
        enemyBUFF.MRADNUM += 70f;
    }

    void Update()
    {
        // Only ever switched on here, because isZheshe is set true in Start and is not cleared in
        // this class.
        if(isZheshe)
        {
            Zheshe.SetActive(true);
        }
        CheckYingren();
        CheckRange();
        if(iseffect)
        {
            jiangongsu.SetActive(true);
            if(enemy.faction == FACTION.RED)
            {
                foreach(GameObject o in EnemyManager.Instance.BlueEnemies)
                {
                    // The 1.4 reach is tighter than the 1.7 used to find a Huoyouyingren. Units
                    // that already carry HuoyouweiduiBUFF are skipped, so each one keeps the first
                    // Huoyouweidui that reached it as closetweidui.
                    if(Vector3.Distance(o.transform.position , gameObject.transform.position) <= 1.4f && o.GetComponent<HuoyouweiduiBUFF>() == null)
                    {
                        o.AddComponent<HuoyouweiduiBUFF>();
                        o.GetComponent<HuoyouweiduiBUFF>().closetweidui = gameObject;
                    }
                }
            }else
            {
                // This branch covers every faction other than RED, so it reads the red list.
                foreach (GameObject o in EnemyManager.Instance.RedEnemies)
                {
                    if (Vector3.Distance(o.transform.position, gameObject.transform.position) <= 1.4f && o.GetComponent<HuoyouweiduiBUFF>() == null)
                    {
                        o.AddComponent<HuoyouweiduiBUFF>();
                        o.GetComponent <HuoyouweiduiBUFF>().closetweidui = gameObject;
                    }
                }
            }
        }else
        {
            jiangongsu.SetActive(false);
        }

        if(enemy.isxuanyun || enemy.isdongjie)
        {
            // StopAllCoroutines also ends a pending WaitDamage, so a stunned or frozen unit never
            // lands a swing it had already begun.
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        // Cancels a swing in progress when the unit is in the iszhanli state and blocked. The
        // cooldown is cleared so it can attack again as soon as the block ends.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if(attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // This return leaves Update before the timers count down, before they are copied into
            // EnemyAttack and before the death check, for as long as the unit stays iszhanli and
            // blocked.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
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

        if (enemy.alive == false && alive == true)
        {
            alive = false;
            StopAllCoroutines();
        }

        // Freezes the animation while stunned or frozen; the speed is only set again when the next
        // WaitDamage runs.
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
    /// The target parameter is the one GameObject captured when the attack began, and it hides the
    /// target list field. Both waits scale by currentATI / BASEATI while the animator plays at the
    /// inverse rate: with BASEATI 1 and currentATI 0.5, the speed is 2 and a 0.6 s damage delay
    /// becomes 0.3 s.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        InsDaoguang();
        audioSource.Play();
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // The attack is cancelled; the code below does not run.
                yield break;
            }

            Enemy enemyComponent = target.GetComponent<Enemy>();
            // A positive mabitimes spends one charge on TriggerShockEffect instead of the hit, so
            // that swing deals no damage.
            if(enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectknife, target.transform.position + new Vector3(0,0.3f,0.3f), Quaternion.identity);
                enemyComponent.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                audioSource2.Play();
            }
            if(enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }
        }
        else
        {
            // The target was destroyed or died during the wind-up, so both the local and the
            // EnemyAttack timers are zeroed and a new target can be attacked at once.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }

    void CheckYingren()
    {
        yingrens.Clear();
        if(enemy.faction == FACTION.RED)
        {
            foreach(GameObject o in EnemyManager.Instance.RedEnemies)
            {
                if(o.GetComponent<Huoyouyingren>() != null)
                {
                    yingrens.Add(o);
                }
            }
        }else
        {
            foreach (GameObject o in EnemyManager.Instance.BlueEnemies)
            {
                if (o.GetComponent<Huoyouyingren>() != null)
                {
                    yingrens.Add(o);
                }
            }
        }
    }

    void CheckRange()
    {
        iseffect = false;
        if(yingrens.Count > 0)
        {
            foreach(GameObject o in yingrens)
            {
                if(Vector3.Distance(o.transform.position , gameObject.transform.position) <= 1.7f)
                {
                    iseffect = true;
                }
            }
        }
    }

    void InsDaoguang()
    {
        GameObject o = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
        // The flip follows the sign of the spine's x scale. With no current target, the effect
        // keeps the prefab's own scale.
        if(enemyMove.closestTarget != null)
        {
            if(spine.transform.localScale.x > 0)
            {
                o.transform.localScale = new Vector3(1, 1, 1);
            }else
            {
                o.transform.localScale = new Vector3(-1, 1, 1);
            }
        }
    }
}
