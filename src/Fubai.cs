/*
 * Drives one unit's combat. Each frame, Update counts down the attack timers. It fires a
 * triple-damage skill when its runtime EnemySP is at or below 0, or otherwise a normal attack,
 * once the closest target is in range. A coroutine then lands the hit as splash damage on every
 * unit in enemyMove.target within 1.3 of the struck target. Start also spawns one diaoling on the
 * unit's own side and registers it with EnemyManager. Timers are mirrored into EnemyAttack every
 * frame, and the isxuanyun or isdongjie flags cancel every running coroutine. On death, Diaoling
 * units in enemyMove.ourteam get Kuangbao.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fubai : MonoBehaviour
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
    /// Handle of the latest normal-attack coroutine, kept so Update can stop just that hit when
    /// iszhanli and a BlockUnit apply.
    /// </summary>
    private Coroutine attackcoroutine;
    /// <summary>
    /// Copied from EnemyAttack in Start; it is the wind-up before a normal hit, rescaled by
    /// currentATI / BASEATI in WaitDamage.
    /// </summary>
    public float attackdamagetime;
    /// <summary>
    /// Copied from EnemyAttack in Start; Update sets atkmotivationtimer from it and WaitDamage
    /// rescales it.
    /// </summary>
    public float atkmotivationtime;
    /// <summary>
    /// Seconds until the next action may start; counted down in Update, and both the skill and the
    /// normal attack need it at 0 or below.
    /// </summary>
    public float attackTimer;
    public float atkmotivationtimer;
    public EnemySP enemysp;
    /// <summary>
    /// Becomes EnemySP.MaxSP in Start, so it must be set before Start runs.
    /// </summary>
    public float skillcd;
    public GameObject normaleffect;
    public GameObject skilleffect;
    /// <summary>
    /// Delay from Skill to the skill hit; WaitSkill spends all but the last 0.1 s of it before the
    /// blade effect.
    /// </summary>
    public float skilldamagetime;
    /// <summary>
    /// Shown while idle; Skill swaps to eye2, and WaitSkill or the isxuanyun/isdongjie branch in
    /// Update swaps back.
    /// </summary>
    public GameObject eye;
    public GameObject eye2;
    public GameObject diaoling;
    public int diaolingcount;
    /// <summary>
    /// Keeps Kuangbao's bonuses from stacking: it is set on the first call and never cleared here.
    /// </summary>
    public bool iseffect;
    public GameObject kuangbao;
    public GameObject daoguang;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;
    public AudioSource audioSource4;

    void Start()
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
        // Binds target to the opposing faction's list from EnemyManager; a faction that is neither
        // BLUE nor RED leaves it unset.
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
        // EnemySP is added at runtime with SP at 10 and MaxSP at skillcd; the skill check in
        // Update needs SP at 0 or below.
        enemysp = gameObject.AddComponent<EnemySP>();
        enemysp.sptype = SPtype.AUTO;
        enemysp.MaxSP = skillcd;
        enemysp.SP = 10;


        // Spawns exactly one diaoling in this unit's faction. A RED unit past x = 2 drops it
        // beside itself with ±0.1 jitter; otherwise it goes to x = 0.5 on a random z row.
        if (enemy.faction == FACTION.RED)
        {
            if (gameObject.transform.position.x > 2)
            {
                GameObject obj = Instantiate(diaoling, gameObject.transform.position + new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), 0, UnityEngine.Random.Range(-0.1f, 0.1f)), Quaternion.identity);
                obj.GetComponent<Enemy>().faction = enemy.faction;
                EnemyManager.Instance.AddEnemy(obj, enemy.faction);
            }
            else
            {
                // Integer Random.Range(0, 9) yields 0 to 8, so z lands between about -0.5 and 8.5
                // after the ±0.5 jitter.
                GameObject obj = Instantiate(diaoling, new Vector3(0.5f, 0.1f, UnityEngine.Random.Range(0, 9)) + new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0, UnityEngine.Random.Range(-0.5f, 0.5f)), Quaternion.identity);
                obj.GetComponent<Enemy>().faction = enemy.faction;
                EnemyManager.Instance.AddEnemy(obj, enemy.faction);
            }
        }

        else
        {
            // Any non-RED faction mirrors the RED case: the diaoling spawns beside this unit below
            // x = 11, otherwise at x = 12.5 on a random row.
            if (gameObject.transform.position.x < 11)
            {
                GameObject obj = Instantiate(diaoling, gameObject.transform.position + new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), 0, UnityEngine.Random.Range(-0.1f, 0.1f)), Quaternion.identity);
                obj.GetComponent<Enemy>().faction = enemy.faction;
                EnemyManager.Instance.AddEnemy(obj, enemy.faction);
            }
            else
            {
                GameObject obj = Instantiate(diaoling, new Vector3(12.5f, 0.1f, UnityEngine.Random.Range(0, 9)) + new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0, UnityEngine.Random.Range(-0.5f, 0.5f)), Quaternion.identity);
                obj.GetComponent<Enemy>().faction = enemy.faction;
                EnemyManager.Instance.AddEnemy(obj, enemy.faction);
            }
        }

        

    }


    void Update()
    {


        // The skill check runs first, so it takes priority over a normal attack in the same frame.
        // It has no alive test of its own: Skill returns early for a dead unit, but the timers
        // below are still set to 4.
        if (enemysp.SP <= 0 && enemyMove.closestTarget != null && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            Skill();

            // A 4 s lockout on both timers keeps the normal-attack check below, which needs
            // attackTimer <= 0, from firing.
            attackTimer = 4;
            atkmotivationtimer = 4;
        }
        // A unit with isxuanyun or isdongjie loses every running coroutine, including a pending
        // WaitSkill, so that hit never lands. Its cooldown restarts from 0.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // With iszhanli and a BlockUnit, an attack in progress is cancelled and its cooldown
        // cleared.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        // A normal attack needs all of these: a live, targetable closestTarget within currentATDS
        // + 0.4; a non-obstacle grid cell under this unit; a cooldown at 0 or below; and neither
        // isxuanyun nor isdongjie.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0&&!enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // This return also skips the countdown, the timer mirror and death handling for
                // this frame.
                return;
            }
            Attack();
           // Set here and again 0.01 s later in WaitDamage, where the motivation timer is rescaled
           // by attack speed.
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

        // Mirrored into EnemyAttack every frame so its copies match these.
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        // The local alive flag makes this run once, on the first frame after enemy.alive turns
        // false. Each object in enemyMove.ourteam with a Diaoling component gets Kuangbao.
        if (!enemy.alive && alive)
        {
            foreach (GameObject obj in enemyMove.ourteam)
            {
                if (obj.GetComponent<Diaoling>() != null)
                {
                    obj.GetComponent<Diaoling>().Kuangbao();
                }
            }
            alive = false;
            StopAllCoroutines();
        }

        // Freezes the animator; Skill and WaitDamage set its speed again when an action starts.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
            eye.SetActive(true);
            eye2.SetActive(false);
        }

    }

    private void Skill()
    {
        if (enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }
        else
        {
            // Refilling SP to MaxSP makes the SP <= 0 check in Update fail until SP drops back.
            enemysp.SP = enemysp.MaxSP;
            animator.SetTrigger("Skill");
            audioSource3.Play();
            animator.speed = 1;
            // The target is captured now, so a later change of closestTarget doesn't redirect the
            // skill.
            StartCoroutine(WaitSkill(enemyMove.closestTarget));
            eye.SetActive(false);
            eye2.SetActive(true);
        }
    }

    /// <summary>
    /// One-shot buff: raises ATKAD by 0.8, ATKSPDADNUM by 100 and MOVESPEEDAD by 1.5, and shows the
    /// kuangbao object. Repeated calls do nothing.
    /// </summary>
    public void Kuangbao()
    {
        if (iseffect == false)
        {
            iseffect = true;
            enemyBUFF.ATKAD += 0.8f;
            enemyBUFF.ATKSPDADNUM += 100;
            enemyBUFF.MOVESPEEDAD += 1.5f;
            kuangbao.SetActive(true);
        }
    }

    private void Attack()
    {

        audioSource.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        // closestTarget is captured at this moment, and the hit lands on it even if closestTarget
        // later changes.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));

    }

    /// <summary>
    /// Spawns the blade effect at this unit and flips it on x to match the spine's facing; with no
    /// closestTarget the prefab's own scale is kept.
    /// </summary>
    private void InsDaoguang()
    {
        GameObject cc = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
        if (enemyMove.closestTarget != null)
        {
            if (spine.transform.localScale.x > 0)
            {
                cc.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                cc.transform.localScale = new Vector3(-1, 1, 1);
            }
        }
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // Timers are rescaled to attack speed. For example, with BASEATI 1 and currentATI 0.5,
        // atkmotivationtime 0.6 becomes 0.3 and the animator runs at speed 2.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The wind-up is scaled the same way, less 0.2 s, so the blade effect appears 0.2 s before
        // the hit. For example, time 0.8 at ratio 0.5 waits 0.2 s here.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI - 0.2f);
        InsDaoguang();
        yield return new WaitForSeconds(0.2f);
        // A target that died or was destroyed during the wind-up goes to the else branch instead
        // of being hit.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            // While mabitimes is above 0 the attack does no damage: it triggers the shock effect
            // and uses up one count.
            if (enemy.mabitimes == 0)
            {
                audioSource2.Play();
                GameObject aa = Instantiate(normaleffect, targetenemy.gameObject.transform.position, Quaternion.identity);
                // Every unit in enemyMove.target within 1.3 of the struck target takes currentATK
                // physical damage; this includes the target itself if it is in that list.
                foreach (GameObject item in enemyMove.target)
                {
                    if (Vector3.Distance(targetenemy.gameObject.transform.position, item.transform.position) <= 1.3f)
                    {
                        item.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                    }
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
            // Target lost: timers are zeroed here and in EnemyAttack, so Update can start a new
            // attack on the next frame.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }

    }

    /// <summary>
    /// The blade effect shows 0.1 s before skilldamagetime. Then every unit in enemyMove.target
    /// within 1.3 of the target takes 3 × currentATK physical damage, for example 300 when
    /// currentATK is 100.
    /// </summary>
    IEnumerator WaitSkill(GameObject targetenemy)
    {
        yield return new WaitForSeconds(skilldamagetime - 0.1f);
        InsDaoguang();
        yield return new WaitForSeconds(0.1f);
        audioSource4.Play();
        if (targetenemy != null && targetenemy.GetComponent<Enemy>().alive)
        {
            GameObject oo = Instantiate(skilleffect, targetenemy.gameObject.transform.position, Quaternion.identity);
            foreach (GameObject item in enemyMove.target)
            {
                if (Vector3.Distance(targetenemy.gameObject.transform.position, item.transform.position) <= 1.3f)
                {
                    item.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK * 3, DAMAGETYPE.PHYSICAL);
                    
                    // Set on each unit hit, to MaxSP + 1, one above the refill made in Skill.
                    enemysp.SP=enemysp.MaxSP+1;
                }
            }
            // The eyes swap back 1 s after the hit, unless an isxuanyun or isdongjie stop cancels
            // this coroutine first; in that case Update's branch swaps them itself.
            yield return new WaitForSeconds(1f);
            eye.SetActive(true);
            eye2.SetActive(false);
        }
        else
        {
            // Missed skill: SP is set to MaxSP + 1 and the cooldowns are cleared, so a normal
            // attack can follow at once.
            animator.SetTrigger("Xuanyun");
            eye.SetActive(true);
            eye2.SetActive(false);
            enemysp.SP = enemysp.MaxSP + 1;
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }

    }
}
