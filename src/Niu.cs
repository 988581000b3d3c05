/*
 * Runs one unit's melee attacks, a counted area skill and a spawn on death, on top of the Enemy,
 * EnemyMove, EnemyAttack and EnemyBUFF components on the same object. Each normal hit that lands
 * adds 1 SP to the EnemySP added in Start. When an attack is ready and SP is 3 or more, Update
 * calls Skill and sets SP back to 0. Skill starts one WaitSkill for every object in
 * enemyMove.target with an Enemy within 1 unit, plus one WaitEffect. The first time currentHP is
 * at or below 0, WaitJiangshi spawns the jiangshi prefab on this unit's faction after 1 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Niu : MonoBehaviour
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




    /// <summary>
    /// Delay from Skill to its damage and effect, scaled by currentATI/BASEATI in both WaitSkill
    /// and WaitEffect.
    /// </summary>
    public float skilldamagetime;
    public EnemySP enemysp;
    public GameObject inseffect;
    public GameObject jiangshi;
    /// <summary>
    /// Makes sure WaitJiangshi starts only once, though Update sees currentHP at or below 0 on
    /// every later frame.
    /// </summary>
    public bool isSpawned;

    public GameObject effect;

    /// <summary>
    /// audioSource plays on a normal swing, audioSource2 on its hit, audioSource3 on skill start
    /// and audioSource4 when the skill effect appears.
    /// </summary>
    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3 ;
    public AudioSource audioSource4 ;

    private void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);
        AudioManager.Instance.AddAudioSource(audioSource4);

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
        enemysp = gameObject.AddComponent<EnemySP>();
        // In this class SP goes up through AddSP(1) after each landed normal hit, toward MaxSP 3.
        enemysp.sptype = SPtype.ATK;
        enemysp.MaxSP = 3;

        // WaitJiangshi's waits add up to 1.0 s, within this 1.1 s.
        enemy.WaitDestroyTime = 1.1f;
    }

    private void Update()
    {
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        if(attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if(attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < (enemy.currentATDS + 0.4f) && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning here also skips the countdowns and the death checks for this frame.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            // With SP below 3 the unit attacks normally. After three landed hits bring SP to 3,
            // the next ready swing is Skill, which also takes a full currentATI interval.
            if (enemysp.SP < 3)
            {
                Attack();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
                return;
            }

            if(enemysp.SP >= 3)
            {
                Skill();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
                enemysp.SP = 0;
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

        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        if(enemy.currentHP <= 0 && !isSpawned)
        {
            isSpawned = true;
            StartCoroutine(WaitJiangshi());
        }

        if(enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    IEnumerator WaitJiangshi()
    {
        EnemyManager.Instance.inswait = 1.2f;
        // One random offset of up to 0.1 on x and z is shared by the effect and the spawned unit,
        // so both appear at the same spot.
        Vector3 randompos = new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), 0, UnityEngine.Random.Range(-0.1f, 0.1f));
        // 0.9 s passes before inseffect and 0.1 s more before the jiangshi. It gets this unit's
        // faction and is registered with EnemyManager under that faction.
        yield return new WaitForSeconds(0.9f);
        Instantiate(inseffect, gameObject.transform.position + randompos, Quaternion.identity);
        yield return new WaitForSeconds(0.1f);
        GameObject g = Instantiate(jiangshi, transform.position + randompos, Quaternion.identity);
        g.GetComponent<Enemy>().faction = enemy.faction;
        EnemyManager.Instance.AddEnemy(g, enemy.faction);
    }

    private void Attack()
    {
        audioSource.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    private void Skill()
    {
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Skill");
        audioSource3.Play();
        // The skill range is a fixed 1 world unit, independent of currentATDS. Each object whose
        // Enemy is in range gets its own WaitSkill, and objects without an Enemy are skipped.
        foreach (GameObject g in enemyMove.target)
        {
            Enemy _enemy = g.GetComponent<Enemy>();
            if (_enemy != null && Vector3.Distance(g.transform.position, gameObject.transform.position) <= 1f)
            {
                StartCoroutine(WaitSkill(skilldamagetime, _enemy));
            }
        }
        StartCoroutine(WaitEffect(skilldamagetime));
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // Unlike the skill waits, this delay is time as given, not scaled by currentATI/BASEATI,
        // though the animator speed is changed above.
        yield return new WaitForSeconds(time);
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            
            Enemy _enemy = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                audioSource2.Play();
                Instantiate(EnemyManager.Instance.damageeffectred, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                _enemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                // SP is added only when damage lands, not when a mabitimes charge is used instead.
                enemysp.AddSP(1);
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
            // A target that is missing or dead clears the timers here and in EnemyAttack, so the
            // next swing can start at once.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }

    /// <summary>
    /// After the scaled delay, each target takes currentATK physical damage and CONTROLTYPE.XUANYUN
    /// with value 4. The null check covers a target destroyed during the wait.
    /// </summary>
    IEnumerator WaitSkill(float time, Enemy targetenemy)
    {
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if(targetenemy != null)
        {
            Instantiate(EnemyManager.Instance.damageeffectred, targetenemy.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
            targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
            targetenemy.GetControlled(CONTROLTYPE.XUANYUN, 4);
        }
    }

    /// <summary>
    /// Skill starts no WaitDamage, so this refreshes the timers and animator speed as WaitDamage
    /// does. Then effect shows for 1 s: with time 0.4 and a ratio of 2, it appears at about 0.81 s
    /// and hides at about 1.81 s.
    /// </summary>
    IEnumerator WaitEffect(float time)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        effect.SetActive(true);
        audioSource4.Play();
        yield return new WaitForSeconds(1);
        effect.SetActive(false);
    }
}
