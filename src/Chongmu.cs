/*
 * Drives a ranged unit that fires a bullet at one chosen opponent and also spawns extra units from
 * a prefab. Start caches sibling components and seeds the SP pool. Update applies the stun, freeze
 * and range checks, counts the attack timers down and copies them into EnemyAttack each frame.
 * Attack picks a target and starts a delayed shot coroutine. Skill fires when SP is empty and both
 * timers are idle, and death starts four spawn coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;

public class Chongmu : MonoBehaviour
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
    /// Handle of the pending shot, kept so Update can cancel just that coroutine when the unit is
    /// held in place while blocked.
    /// </summary>
    private Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;
    public GameObject xiaochong;
    public EnemySP enemysp;
    /// <summary>
    /// Fraction of the shot delay spent before aeffect is shown; the rest is waited after it.
    /// </summary>
    [Range(0f, 1f)]public float atkeffectrate;
    public GameObject aeffect;
    /// <summary>
    /// Same split for the spawn delay and skilleffect, but applied without attack-speed scaling.
    /// </summary>
    [Range(0f, 1f)]public float atkeffectrate2;
    public GameObject skilleffect;
    /// <summary>
    /// Latches the death spawn so it runs once, even though currentHP stays at or below zero on
    /// later frames.
    /// </summary>
    public bool isdie;
    public GameObject dieeffect;
    public AudioSource audioSource;
    public AudioSource audioSource2;

    private void Start()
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

        // target holds the opposing faction's list; Attack itself reads enemyMove.target instead.
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
        // SP starts at 5 of 5, so Update calls Skill only after SP has dropped to zero or below.
        enemysp.sptype = SPtype.AUTO;
        enemysp.SP = 5f;
        enemysp.MaxSP = 5f;
        enemy.WaitDestroyTime = 1f;
    }

    private void Update()
    {
        // Skill also needs both timers idle, so it never interrupts a running attack; Skill then
        // sets the timers itself, which blocks this check again.
        if (enemysp.SP <= 0f && attackTimer <= 0f && atkmotivationtimer <= 0f)
        {
            Skill();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }
        // Held in place while blocked, any attack still timing is dropped and the stagger
        // animation plays.
        if (attackTimer > 0f && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning here also skips the timer countdown, the EnemyAttack copy and the death
            // check for this frame.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
        }

        if (attackTimer > 0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }

        enemyAttack.attackTimer = attackTimer;

        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }
        // Four spawn coroutines start together, each placing one extra unit 0.2 seconds later at
        // its own random offset.
        if (enemy.currentHP <= 0f && ! isdie)
        {
            dieeffect.SetActive(true);
            EnemyManager.Instance.inswait = 0.4f;
            isdie = true;
            StartCoroutine(WaitInstantiate(0.2f));
            StartCoroutine(WaitInstantiate(0.2f));
            StartCoroutine(WaitInstantiate(0.2f));
            StartCoroutine(WaitInstantiate(0.2f));
        }
    }
    private void Attack()
    {
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        // Animation runs at base interval over current interval, e.g. 1 / 2 = 0.5 speed when the
        // interval has doubled.
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();

        // Candidates are filtered by the same range plus 0.4 used in Update and by the
        // untargetable and isYinni flags.
        foreach (GameObject g in enemyMove.target)
        {
            if (g == null)
            {
                continue;
            }
            if (Vector3.Distance(g.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !g.GetComponent<Enemy>().isUntargetable && !g.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(g);
            }
        }

        // With nothing valid in range, the timers are zeroed so Update can retry on the next frame
        // without playing the attack.
        if (enemies.Count == 0)
        {
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
            return;
        }
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Attack");

        // Priority: units this one is blocking come first, then taunting units, then the nearest;
        // enemies[0] is the shot's target.
        enemies = enemies
          .Select(enemyGameObject => new
          {
              GameObject = enemyGameObject,
              EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
              EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
          })
          .Where(x => x.EnemyComponent != null)
          .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject)
          .ThenByDescending(x => x.EnemyComponent.isTaunt)
          .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, this.transform.position))
          .Select(x => x.GameObject)
          .ToList();

        attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
    }

    private IEnumerator WaitInstantiate(float time , GameObject target)
    {
        // Both waits scale by currentATI / BASEATI and add up to time times that ratio; e.g. time
        // 0.5, rate 0.4 and ratio 2 give 0.4 s before aeffect and 0.6 s after.
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        aeffect.SetActive(true);
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        // Held and blocked, the shot below is cancelled.
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            yield break;
        }


        // With no mabitimes a bullet is fired; with mabitimes left, the shot is replaced by the
        // shock effect and one count is used.
        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                audioSource.Play();
                GameObject bulletinstance = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                bulletinstance.GetComponent<LuoBullet>().enemy = enemy;
                // The bullet gets the target's position at firing time, raised by 0.3 on y and z,
                // plus its Enemy and this unit's current attack.
                bulletinstance.GetComponent<LuoBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
                bulletinstance.GetComponent<LuoBullet>().targetenemy = target.GetComponent<Enemy>();
                bulletinstance.GetComponent<LuoBullet>().atk = enemy.currentATK;
            }
            else
            {
                // If the target is gone or dead, the unit staggers and the timers are cleared so a
                // new target can be picked at once.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0f;
                atkmotivationtimer = 0f;
                enemyAttack.atkmotivationtimer = 0f;
                enemyAttack.attackTimer = 0f;
            }
        }

        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
    }

    private void Skill()
    {
        if (enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Skill");
        StartCoroutine(WaitInstantiate(0.5f));
        // SP is refilled above MaxSP, to 5 + 1.2 = 6.2 with the values from Start. The 3 s attack
        // timer keeps both Attack and Skill off until it runs down or a stun clears it.
        enemysp.SP = enemysp.MaxSP + 1.2f;
        attackTimer = 3f;
        atkmotivationtimer = 1.2f;
    }
    /// <summary>
    /// Spawns one extra unit of this faction after time seconds, showing skilleffect part way
    /// through; used by both Skill and the death spawn.
    /// </summary>
    private IEnumerator WaitInstantiate(float time)
    {
        yield return new WaitForSeconds(time * atkeffectrate2);
        skilleffect.SetActive(true);
        yield return new WaitForSeconds(time * (1 - atkeffectrate2));
        audioSource2.Play();
        // A random offset of up to 0.2 on x and z keeps spawned units from stacking; the new unit
        // is registered with EnemyManager under this faction.
        GameObject bulletinstance = Instantiate(xiaochong, transform.position + new Vector3(Random.Range(-0.2f, 0.2f), 0f, Random.Range(-0.2f, 0.2f)), Quaternion.identity);
        bulletinstance.GetComponent<Enemy>().faction = enemy.faction;
        EnemyManager.Instance.AddEnemy(bulletinstance , enemy.faction);

    }

}
