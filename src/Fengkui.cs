/*
 * Drives one unit that has a magic basic attack, a skill triggered by SP, and a six-second
 * ChangeForm state. Update casts Skill whenever SP has fallen to zero or below and attackTimer is
 * idle. Otherwise it runs the attack loop: Attack picks a unit in range and starts WaitDamage, and
 * the timers count down and are copied into EnemyAttack. Skill puts a FengkuiBUFF on the strongest
 * eligible opponent and refills SP. The Enemy OnChangeForm event calls ChangeForm, and
 * WaitChangeForm undoes it after six seconds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Fengkui : MonoBehaviour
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

    public float attackTimer;
    public float atkmotivationtimer;

    [Range(0f, 1f)]
    public float atkeffectrate;

    public GameObject daoguang;

    public GameObject skilleffect;
    public GameObject atkdec;

    public EnemySP enemysp;

    /// <summary>
    /// Scratch list shared by Skill and Attack. Both clear it and rebuild it from enemyMove.target,
    /// not from the target field.
    /// </summary>
    public List<GameObject> enemies;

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

        // SP starts at 8 of 25. Update only reacts once SP reaches zero or below.
        enemysp.sptype = SPtype.AUTO;
        enemysp.MaxSP = 25;
        enemysp.SP = 8;

        // Subscribed here and removed again in OnDisable.
        enemy.OnChangeForm += HandleChangeForm;
    }



    void Update()
    {
        // Skill checks isxuanyun, isdongjie and alive itself, since it runs before the check
        // below. When it finds no eligible unit, SP is not refilled, so it is retried every frame
        // that attackTimer is idle.
        if (attackTimer <= 0 && enemysp.SP <= 0)
        {

            Skill();


        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0;
        }

        if (attackTimer > 0 & enemy.iszhanli)
        {
            if (enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                if (attackcoroutine != null)
                {
                    StopCoroutine(attackcoroutine);
                }
                animator.SetTrigger("Xuanyun");
            }
        }



        if (enemy.alive == true
            && enemyMove.closestTarget != null
            && enemyMove.closestTarget.GetComponent<Enemy>().alive == true
            && enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable == false

            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))

            && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f
            && attackTimer <= 0
            && enemy.isxuanyun == false
            && enemy.isdongjie == false


            )
        {
            if (enemy.iszhanli)
            {
                if (enemyMove.BlockUnit != null)
                {
                    return;
                }
            }
            Attack();
            attackTimer = enemy.currentATI;
            // The motion timer is scaled by currentATI / BASEATI. For example, atkmotivationtime
            // 0.6 with currentATI 1.5 and BASEATI 1 gives 0.9 s.
            atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;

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

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }
    }

    /// <summary>
    /// Skips null, dead, untargetable and isYinni units, and any unit that already has a
    /// FengkuiBUFF, so a unit is not marked twice while the component remains. Ranking is by
    /// currentATK descending, then taunting first, then nearest. For example, a distant unit with
    /// 300 ATK beats an adjacent taunting unit with 250.
    /// </summary>
    void Skill()
    {
        if (enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }

        enemies.Clear();
        foreach (var unit in enemyMove.target)
        {

            if (unit == null)
                continue;
            if (unit.GetComponent<Enemy>() == null)
                continue;

            if (unit.GetComponent<Enemy>().alive == false || unit.GetComponent<Enemy>().isUntargetable == true
                || unit.GetComponent<Enemy>().isYinni == true || unit.GetComponent<FengkuiBUFF>() != null)
            {
                continue;
            }
            enemies.Add(unit);
        }
        if (enemies.Count == 0)
        {
            return;
        }
        enemies = enemies
            .Select(enemyGameObject => new
            {
                GameObject = enemyGameObject,
                EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
            })
                          .Where(x => x.EnemyComponent != null)
            .OrderByDescending(x => x.EnemyComponent.currentATK)
            .ThenByDescending(x => x.EnemyComponent.isTaunt)
                        .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
                                .Select(x => x.GameObject).ToList();
        // The atkdec instance is parented to the chosen unit so it follows that unit. Both timers
        // block Attack and Skill for 1.6 s, and SP is refilled to MaxSP for the next cycle.
        if (enemies[0] != null)
        {
            animator.SetBool("IsMoving", false);
            animator.SetTrigger("Skill");
            skilleffect.SetActive(true);
            Instantiate(atkdec, enemies[0].transform.position, Quaternion.identity).transform.SetParent(enemies[0].transform);
            attackTimer = 1.6f;
            atkmotivationtimer = 1.6f;
            enemies[0].AddComponent<FengkuiBUFF>();
            enemysp.SP = enemysp.MaxSP;
        }
    }

    /// <summary>
    /// Only units within currentATDS + 0.4 that are neither untargetable nor isYinni count. Units
    /// whose BlockUnit is this unit come first, then taunting units, then the nearest.
    /// </summary>
    void Attack()
    {
        audioSource.Play();
        enemyMove.SetClip();

        animator.SetBool("IsMoving", false);

        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;

        enemies.Clear();
        foreach (var unit in enemyMove.target)
        {
            if (unit == null)
                continue;
            if (Vector3.Distance(unit.transform.position, transform.position) > enemy.currentATDS + 0.4f)
                continue;
            if (unit.GetComponent<Enemy>().isUntargetable == true || unit.GetComponent<Enemy>().isYinni == true)
                continue;

            enemies.Add(unit);
        }
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }
        enemies = enemies.Select(enemyGameObject => new
        {
            GameObject = enemyGameObject,
            EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
            EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
        })
                          .Where(x => x.EnemyComponent != null)
                          .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject)
                 .ThenByDescending(x => x.EnemyComponent.isTaunt)
                        .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
                                .Select(x => x.GameObject).ToList();

        if (enemies[0] != null)
        {
            attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemies[0]));
        }
    }

    /// <summary>
    /// Uses the same timing split as the basic loop. The daoguang instance appears after time *
    /// atkeffectrate * currentATI / BASEATI, and the magic hit lands after the remaining share, so
    /// a longer attack interval slows both the animation and the hit.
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
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        // A destroyed or dead target clears all timers and their EnemyAttack copies, so Attack can
        // choose again on the next frame.
        if (target != null && target.GetComponent<Enemy>().alive == true)
        {
            if (enemy.iszhanli)
            {
                if (enemyMove.BlockUnit != null)
                {
                    attackTimer = 0;
                    yield break;
                }
            }


            Enemy enemyComponent = target.GetComponent<Enemy>();

            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectpurple, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                enemyComponent.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
                audioSource2.Play();

            }
            // While mabitimes is above zero, the hit becomes a shock effect and one charge is used
            // up, with no damage.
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

    /// <summary>
    /// Spawned at this unit's position and mirrored on x to match the sign of the spine's scale.
    /// The prefab scale is kept when closestTarget is null.
    /// </summary>
    private void InsDaoguang()
    {
        GameObject BW = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
        if (enemyMove.closestTarget != null)
        {
            if (spine.transform.localScale.x > 0)
            {
                BW.transform.localScale = new Vector3(1, 1, 1);
            }
            else { BW.transform.localScale = new Vector3(-1, 1, 1); }
        }
    }



    /// <summary>
    /// StopAllCoroutines cancels a pending WaitDamage before the flags are set. The unit then gets
    /// invincibility, untargetability, unblockability, both kangxing flags and a 6 s ZIFU control.
    /// The 6-second timers block Attack and Skill in Update while they count down. The HP bar
    /// animation is started with 1 and 6.
    /// </summary>
    public void ChangeForm()
    {
        enemy.HPbar.AnimateHPBar(1f, 6f);
        StopAllCoroutines();
        enemy.isinvincible = true;
        enemy.GetControlled(CONTROLTYPE.ZIFU, 6f);
        enemy.isUntargetable = true;
        enemy.isunblockable = true;
        attackTimer = 6;
        atkmotivationtimer = 6;
        enemy.isxuanyunkangkangxing = true;
        enemy.isdongjiekangxing = true;
        StartCoroutine(WaitChangeForm());
    }
    void OnDisable()
    {
        enemy.OnChangeForm -= HandleChangeForm;
    }
    void HandleChangeForm()
    {
        ChangeForm();
    }

    /// <summary>
    /// Waits the same 6 s as the ZIFU control, then clears every flag ChangeForm set. attackTimer
    /// is zeroed so the unit can attack at once, and atkmotivationtimer is left as Update has
    /// counted it.
    /// </summary>
    IEnumerator WaitChangeForm()
    {
        yield return new WaitForSeconds(6f);
        enemy.isUntargetable = false;
        enemy.isinvincible = false;
        enemy.isunblockable = false;
        enemy.isdongjiekangxing = false;
        enemy.isxuanyunkangkangxing = false;
        attackTimer = 0;

    }
}
