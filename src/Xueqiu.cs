/*
 * Controls a unit that opens with one ranged shot and then fights in melee. Start sets isfar.
 * While isfar holds, Attack chooses among nearby opponents that this unit blocks, and
 * WaitInstantiate spawns a bullet at the chosen one. After the bullet, the unit switches to melee
 * by clearing isfar and enemy.isFar and setting BASEATDS to 0.6. In melee, WaitDamage plays the
 * swing, spawns the daoguang effect partway through and then deals physical damage. Update gates
 * attacks, counts timers down and mirrors them onto EnemyAttack.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System;

public class Xueqiu : MonoBehaviour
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
    /// Prefab spawned mid-swing by InsDaoguang; when it is null, nothing is spawned.
    /// </summary>
    public GameObject daoguang;
    [Range(0f, 1f)]
    public float atkeffectrate;

    /// <summary>
    /// Selects the Attack branch: true until a bullet is spawned, false afterwards.
    /// </summary>
    public bool isfar;
    /// <summary>
    /// Hit delay for the ranged shot; WaitInstantiate uses it instead of attackdamagetime.
    /// </summary>
    public float farattackdamagetime;

    /// <summary>
    /// Scratch list that is cleared and rebuilt on each ranged Attack.
    /// </summary>
    public List<GameObject> enemies;

    public GameObject Bullet;
    /// <summary>
    /// Spawn position for the bullet.
    /// </summary>
    public GameObject inspoint;

    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;

    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        alive = true;
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }

        // Only Start sets isfar to true, so once WaitInstantiate clears it the unit stays in
        // melee.
        isfar = true;

    }

    void Update()
    {
        // 眩晕停止所有协同
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }

        // When blocked with iszhanli set, the swing in flight is cancelled, the Xuanyun trigger
        // plays and the timer is cleared.
        if (attackTimer > 0f && enemy.iszhanli)
        {
            if (enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;

                if (attackcoroutine != null)
                {
                    StopCoroutine(attackcoroutine);
                }
                animator.SetTrigger("Xuanyun");
            }
        }


        // The range is currentATDS plus 0.4; in ranged mode, Attack rechecks every candidate
        // against the same range.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive
            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie
        )
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // This return skips the countdowns, the EnemyAttack mirror, the death latch, the
                // Skill trigger and the animator freeze for the frame.
                return;
            }
            Attack();
            attackTimer = enemy.currentATI;
            // This runs after Attack, so it replaces the unscaled motivation time that the ranged
            // branch of Attack sets.
            atkmotivationtimer = atkmotivationtime * (enemy.currentATI / enemy.BASEATI); ;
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

        // Once the unit has switched to melee, the Skill trigger is set on every frame.
        if (!isfar)
        {
            animator.SetTrigger("Skill");
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }
    void Attack()
    {
        enemyMove.SetClip();
        if (isfar)
        {
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;
            animator.speed = enemy.BASEATI / enemy.currentATI;

            // Candidates are non-null entries of enemyMove.target within currentATDS + 0.4 that
            // are neither isUntargetable nor isYinni.
            enemies.Clear();
            foreach (var enemyGameObject in enemyMove.target)
            {
                if (enemyGameObject == null) continue;
                if (Vector3.Distance(enemyGameObject.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !enemyGameObject.GetComponent<Enemy>().isUntargetable && !enemyGameObject.GetComponent<Enemy>().isYinni)
                {
                    enemies.Add(enemyGameObject);
                }
            }
            // With no candidate, the timers are zeroed so the check repeats next frame; no
            // animation or sound starts.
            if (enemies.Count == 0)
            {
                attackTimer = 0f;
                atkmotivationtimer = 0f;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0f;
                return;
            }

            animator.SetBool("IsMoving", false);
            animator.SetTrigger("Attack");
            audioSource.Play();

            // Keeps only candidates whose EnemyMove.BlockUnit is this object, then orders taunting
            // ones first, then isLabel ones, then the nearest. Descending order on a bool puts
            // true first. If this unit blocks none of them, the list ends empty and no bullet
            // starts, although the Attack trigger and sound have already played.
            enemies = enemies
                .Select(enemyGameObject => new
                {
                    GameObject = enemyGameObject,
                    EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                    EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
                })
                .Where(x => x.EnemyComponent != null)
                .Where(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject)
                .OrderByDescending(x => x.EnemyComponent.isTaunt)
                .ThenByDescending(x => x.EnemyComponent.isLabel)
                .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
                .Select(x => x.GameObject)
                .ToList();

            // Both branches shoot only enemies[0]; an empty list starts nothing.
            if (enemies.Count == 1)
            {
                attackcoroutine = StartCoroutine(WaitInstantiate(farattackdamagetime, enemies[0]));
            }
            else if (enemies.Count >= 2)
            {
                attackcoroutine = StartCoroutine(WaitInstantiate(farattackdamagetime, enemies[0]));
            }
        }
        else
        {
            animator.SetBool("IsMoving", false);
            audioSource2.Play();
            attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
        }
    }
    IEnumerator WaitInstantiate(float time, GameObject target)
    {
        // No 0.01 s lead-in here. The shot waits farattackdamagetime scaled by currentATI /
        // BASEATI, so 0.6 at half the base interval becomes 0.3 s.
        yield return new WaitForSeconds(time * (enemy.currentATI / enemy.BASEATI));

        // This check comes before the target check, so a shot cancelled this way leaves isfar set
        // and a later ranged attack is still possible.
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            yield break;
        }

        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                GameObject c = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                c.GetComponent<XueqiuBullet>().enemy = this.enemy;
                // Vector3 is a struct, so the bullet receives the spot where the target stood at
                // spawn time.
                c.GetComponent<XueqiuBullet>().target = target.transform.position;
                c.GetComponent<XueqiuBullet>().atk = enemy.currentATK;

                // The switch to melee happens only after a bullet is actually spawned.
                isfar = false;
                enemy.isFar = false;
                enemy.BASEATDS = 0.6f;
                animator.SetTrigger("Skill");
            }
            else
            {
                // With the target gone, the Xuanyun trigger plays and all timers clear, so the
                // unit stays ranged and can retry at once.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0f;
                atkmotivationtimer = 0f;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0f;
            }
        }
        // A positive mabitimes spends the shot on TriggerShockEffect instead, with no bullet and
        // no switch to melee.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
    }
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);//的确有首帧会执行attack的残留
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * (enemy.currentATI / enemy.BASEATI);
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The delay is split at atkeffectrate. With time 0.5, rate 0.4 and an unchanged interval,
        // daoguang appears at 0.2 s and the hit lands 0.3 s later.
        yield return new WaitForSeconds(time * atkeffectrate * (enemy.currentATI / enemy.BASEATI));
        InsDaoguang();
        yield return new WaitForSeconds(time * (1 - atkeffectrate) * (enemy.currentATI / enemy.BASEATI));
        // The target is checked only after both waits, so it may have died during either part.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            // Blocked while iszhanli is set: the hit is cancelled.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                yield break;
            }

            Enemy targetEnemy = target.GetComponent<Enemy>();

            if (enemy.mabitimes == 0)
            {
                // With zero mabitimes, the hit deals currentATK as physical damage and plays
                // audioSource3.
                GameObject visualEffect = Instantiate(EnemyManager.Instance.damageeffectlittle, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                targetEnemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                audioSource3.Play();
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
            // Unlike the ranged miss, this also shows the Xuanyun trigger before clearing every
            // timer.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0f;
        }
    }
    /// <summary>
    /// Spawns daoguang at this unit's position and mirrors it on x to match the sign of the spine's
    /// scale; without a closestTarget, the prefab's own scale is kept.
    /// </summary>
    void InsDaoguang()
    {
        if (daoguang != null)
        {
            GameObject instance = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            if (enemyMove.closestTarget != null)
            {
                if (spine.transform.localScale.x > 0)
                {
                    instance.transform.localScale = new Vector3(1f, 1f, 1f);
                }
                else
                {
                    instance.transform.localScale = new Vector3(-1f, 1f, 1f);
                }

            }
        }
    }
}
