/*
 * Runs one unit's melee attack cycle and a movement-speed skill on top of the Enemy, EnemyMove,
 * EnemyAttack and EnemyBUFF components on the same object. Each frame Update checks the target,
 * the range and the unit's flags, starts the WaitDamage coroutine, and counts attackTimer and
 * atkmotivationtimer down, copying both into EnemyAttack. Damage events arrive through the static
 * Enemy.OnTakeDamage event subscribed in Awake. When the EnemySP added in Start is at or below
 * zero SP, HandleTakeDamage calls Skill. Skill raises MOVESPEEDAD by 3 for skilldurationtime
 * seconds, and Update removes that bonus when the timer runs out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mogutou : MonoBehaviour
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
    /// Handle of the latest WaitDamage run, kept so Update can stop just that coroutine if iszhanli
    /// and a BlockUnit appear mid-attack; it is null until the first Attack.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;

    public float skilldurationtime;
    /// <summary>
    /// Copied into enemysp.MaxSP in Start, so it is also the SP value restored after each skill
    /// use.
    /// </summary>
    public float skillcooltime;
    public float skilldurationtimer;

    [Range(0f, 1f)]
    public float atkeffectrate;
    public GameObject daoguang;
    public GameObject skilleffect;
    public EnemySP enemysp;

    public AudioSource audioSource;

    private void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);

        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        // The Animator is read from enemy.spine, so Enemy has to be fetched before the Animator.
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        // Both timing values are copied once here; later changes on EnemyAttack are not picked up.
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        alive = true;
        // target gets the opposing faction's list; a faction other than BLUE or RED leaves it
        // unassigned.
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }

        enemysp = gameObject.AddComponent<EnemySP>();
        enemysp.MaxSP = skillcooltime;
        enemysp.sptype = SPtype.AUTO;
    }

    private void Update()
    {
        // While isxuanyun or isdongjie is set, every coroutine is cut and both timers are cleared,
        // so an attack can start on the first frame after the flags clear.
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        // An attack already under way is cancelled once iszhanli is set and EnemyMove has a
        // BlockUnit: the Xuanyun trigger plays and attackTimer returns to 0.
        if(attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if(attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // Several conditions must all hold. This unit and closestTarget must be alive, the target
        // must not be isUntargetable, and this unit's grid cell must not be an obstacle. The
        // distance must be under currentATDS + 0.4, so currentATDS 1.2 needs less than 1.6.
        // attackTimer must have run out, and neither isxuanyun nor isdongjie may be set.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < (enemy.currentATDS + 0.4f) && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning skips the timer countdowns and the skill-duration check for this frame.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }

            Attack();
            attackTimer = enemy.currentATI;
            // atkmotivationtimer starts unscaled here; WaitDamage resets it scaled by
            // currentATI/BASEATI.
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

        // The local alive flag makes this run only on the frame the unit dies.
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        // While the skill runs, skilleffect is kept active. When the timer crosses zero, the +3
        // MOVESPEEDAD from Skill is removed and the Skill bool cleared. attackTimer is zeroed so
        // an attack can start at once, and SP is refilled to MaxSP.
        if (skilldurationtimer > 0)
        {
            if(skilleffect != null)
            {
                skilleffect.SetActive(true);
            }
            
            skilldurationtimer -= Time.deltaTime;
            if(skilldurationtimer <= 0)
            {
                if(skilleffect != null)
                {
                    skilleffect.SetActive(false);
                }
                
                enemyBUFF.MOVESPEEDAD -= 3f;
                animator.SetBool("Skill", false);
                attackTimer = 0;
                enemysp.SP = enemysp.MaxSP;
            }
        }

        if(enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    private void Awake()
    {
        // Subscribing in Awake and unsubscribing in OnDestroy keeps the static event from calling
        // this handler after the component is destroyed.
        Enemy.OnTakeDamage += HandleTakeDamage;
    }

    private void OnDestroy()
    {
        Enemy.OnTakeDamage -= HandleTakeDamage;
    }

    /// <summary>
    /// Every damage event reaches this handler, so it first keeps only hits on this unit. A hit
    /// from another faction, or one with no source, fires Skill when SP is at or below 0; a
    /// same-faction source does nothing.
    /// </summary>
    private void HandleTakeDamage(Enemy target, Enemy source, DAMAGETYPE type, float damage)
    {
        if(target != enemy)
        {
            return;
        }
        if(source != null)
        {
            if (source.faction != enemy.faction && enemysp.SP <= 0)
            {
                Skill();
                enemysp.SP = enemysp.MaxSP;
                return;
            }
        }
        else if (enemysp.SP <= 0)
        {
            Skill();
            enemysp.SP = enemysp.MaxSP;
        }
    }

    private void Attack()
    {
        enemyMove.SetClip();
        animator.SetBool("IsMoving", false);
        // closestTarget is captured now, so the hit goes to this object even if EnemyMove picks
        // another target during the wind-up.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // The motivation time is scaled by the interval ratio: atkmotivationtime 0.5 with BASEATI
        // 1 and currentATI 2 becomes 1.0.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        // This uses the inverse ratio, so BASEATI 1 and currentATI 2 play the animation at half
        // speed to match the doubled waits below.
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // Both waits scale by currentATI/BASEATI. With time 0.6, atkeffectrate 0.5 and a ratio of
        // 2, the effect comes 0.6 s in and the hit 0.6 s after that.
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
            
            Enemy _enemy = target.GetComponent<Enemy>();
            // With mabitimes above 0, TriggerShockEffect replaces the hit and uses one charge;
            // damage lands only at 0.
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                audioSource.Play();
                _enemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            // A target that is missing or dead at hit time plays Xuanyun and clears the timers,
            // both here and in EnemyAttack, so the next attack can begin right away.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }

    /// <summary>
    /// Zeroing attackTimer lets the unit attack on the next Update while the speed bonus runs.
    /// </summary>
    public void Skill()
    {
        attackTimer = 0;
        animator.SetBool("Skill", true);
        enemyBUFF.MOVESPEEDAD += 3f;
        skilldurationtimer = skilldurationtime;
    }

    /// <summary>
    /// Spawns daoguang at this unit's position, mirrored on x to follow the spine's facing; if
    /// closestTarget is null, the prefab keeps its own scale.
    /// </summary>
    private void InsDaoguang()
    {
        if(daoguang != null)
        {
            GameObject g = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            if(enemyMove.closestTarget != null)
            {
                if (spine.transform.localScale.x > 0)
                {
                    g.transform.localScale = new Vector3(1f, 1f, 1f);
                }
                else
                {
                    g.transform.localScale = new Vector3(-1f, 1f, 1f);
                }
            }
        }
    }
}
