/*
 * Controls a ranged unit that fires bullets, casts two skills paced by SP meters and can switch
 * into a stronger second form. Start adds two EnemySP components, crosssp and shieldsp. Update
 * casts CrossBomb or Shield when the matching SP is at or below zero and attackTimer has run out.
 * attackTimer is the shared lockout: each attack and skill raises it to hold off the others.
 * Enemy's OnChangeForm event calls ChangeForm, which sets is2 and runs a ten-second transition;
 * is2 adds a second bullet and a second cross and enlarges the shield.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Zizai : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    /// <summary>
    /// Scratch list that Attack and CrossBomb refill and then replace with a sorted copy. Both call
    /// Clear on it, so it must already exist before Start.
    /// </summary>
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;
    public GameObject inspoint2;
    public bool is2;
    public GameObject effect;
    public EnemySP crosssp;
    public EnemySP shieldsp;
    public float ShieldDuration;
    public float crossinstime;
    public GameObject Cross;
    public GameObject ShieldEffect;
    public GameObject invincibleeffect;
    public GameObject Weidijingtianbenti;
    public List<GameObject> Weidijingtianyings;
    public GameObject pozhierchu;
    public List<AudioClip> audioClips;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;
    /// <summary>
    /// One slot per spawn point, so Update can stop both pending bullets when the block check
    /// fires.
    /// </summary>
    private Coroutine[] attackcoroutines = new Coroutine[2];

    private void Start()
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
        enemy.OnChangeForm += HandleChangeForm;

        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
        // crosssp starts at 2 against a MaxSP of 6.33, while shieldsp starts full at 20. Update
        // only reads these values and casts at zero or below.
        crosssp = gameObject.AddComponent<EnemySP>();
        shieldsp = gameObject.AddComponent<EnemySP>();
        crosssp.sptype = SPtype.AUTO;
        shieldsp.sptype = SPtype.AUTO;
        crosssp.SP = 2f;
        shieldsp.SP = 20f;
        crosssp.MaxSP = 6.33f;
        shieldsp.MaxSP = 20f;
    }
    // Update is called once per frame
    void Update()
    {
        // Shield is checked first. If both meters reach zero on the same frame, Shield sets
        // attackTimer to 10, so CrossBomb's attackTimer check fails until that lockout runs down.
        if (shieldsp.SP <= 0 && attackTimer <= 0 && alive)
        {
            Shield();
        }
        if (crosssp.SP <= 0 && attackTimer <= 0 && alive)
        {
            CrossBomb();
        }
        // If the shield breaks before its time is up, the ZIFU control is lifted, shieldsp is
        // refilled and a 2.5 s lockout follows. ShieldDuration is cleared so the burst below
        // cannot also fire.
        if (ShieldDuration > 0 && enemy.currentAllShield <= 0 && alive)
        {
            animator.SetTrigger("ShieldBreak");
            enemy.RemoveControl(CONTROLTYPE.ZIFU);
            shieldsp.SP = shieldsp.MaxSP;
            ShieldEffect.SetActive(false);
            attackTimer = 2.5f;
            ShieldDuration = 0f;
        }
        if (ShieldDuration > 0 && alive)
        {
            ShieldDuration -= Time.deltaTime;
            // The burst fires only on the frame the countdown crosses zero with shield still left.
            // After that ShieldDuration is no longer above zero, so the burst does not repeat.
            if (ShieldDuration <= 0 && enemy.currentAllShield > 0)
            {
                audioSource2.clip = audioClips[1];
                audioSource2.Play();
                StartCoroutine(ShieldDamage());
            }
        }
        // This halts every coroutine on this component, including skill and form-change sequences
        // as well as pending bullets.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutines[0] != null)
            {
                StopCoroutine(attackcoroutines[0]);
            }
            if (attackcoroutines[1] != null)
            {
                StopCoroutine(attackcoroutines[1]);
            }
            animator.SetTrigger("Xuanyun");
        }

        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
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
        if (enemy.alive == false && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    private void Attack()
    {
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
        foreach (var enemy in enemyMove.target)
        {
            if (enemy != null)
            {
                // The loop variable shadows the enemy field, so the unit's own Enemy is reached as
                // this.enemy.
                if (Vector3.Distance(enemy.transform.position, transform.position) <= this.enemy.currentATDS + 0.4f && !enemy.GetComponent<Enemy>().isUntargetable && !enemy.GetComponent<Enemy>().isYinni)
                {
                    enemies.Add(enemy);
                }
            }
        }
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }

        if (enemies.Count > 0)
        {
            animator.SetBool("IsMoving", false);
            animator.SetTrigger("Attack");
        }

        // Targets are ordered in three tiers. Units whose BlockUnit is this object come first,
        // because a true key sorts ahead under OrderByDescending. Units with isTaunt come next,
        // then the nearest. For example, a taunting unit at 1 m still follows a unit this one
        // blocks at 3 m.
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
        .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
        .Select(x => x.GameObject)
        .ToList();

        // In the second form, two bullets leave from inspoint and inspoint2. They go to the first
        // two sorted targets, or both to the one target when only one is in range.
        if (is2)
        {
            if (enemies.Count == 1)
            {
                attackcoroutines[0] = StartCoroutine(WaitInstantiate(inspoint.transform.position, attackdamagetime, enemies[0]));
                attackcoroutines[1] = StartCoroutine(WaitInstantiate(inspoint2.transform.position, attackdamagetime, enemies[0]));
            }
            else
            {
                attackcoroutines[0] = StartCoroutine(WaitInstantiate(inspoint.transform.position, attackdamagetime, enemies[0]));
                attackcoroutines[1] = StartCoroutine(WaitInstantiate(inspoint2.transform.position, attackdamagetime, enemies[1]));
            }
        }
        else
        {
            if (enemies.Count > 0)
            {
                attackcoroutines[0] = StartCoroutine(WaitInstantiate(inspoint.transform.position, attackdamagetime, enemies[0]));
            }
        }
    }

    IEnumerator WaitInstantiate(Vector3 bulletinspoint, float time, GameObject target)
    {
        // The delay scales with the interval ratio: attackdamagetime 0.5, currentATI 1.5 and
        // BASEATI 1 give 0.75 s.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            yield break;
        }
        // Each bullet coroutine checks mabitimes on its own, so one charge cancels one bullet.
        // With mabitimes 1 in the second form, the first coroutine to resume spends it, and the
        // other, now seeing 0, still fires.
        if (enemy.mabitimes == 0)
        {
            if (target != null)
            {
                GameObject spawnbullet = Instantiate(Bullet, bulletinspoint, Quaternion.identity);
                spawnbullet.GetComponent<ZizaiBullet>().enemy = enemy;
                spawnbullet.GetComponent<ZizaiBullet>().targetenemy = target.GetComponent<Enemy>();
                // The bullet aims at the target's position at spawn time, raised by 0.3 on y and
                // z, and also holds the target Enemy itself.
                spawnbullet.GetComponent<ZizaiBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
                spawnbullet.GetComponent<ZizaiBullet>().atk = enemy.currentATK;
            }
        }

        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
    }
    private void OnDisable()
    {
        enemy.OnChangeForm -= HandleChangeForm;
    }
    private void HandleChangeForm()
    {
        ChangeForm();
    }

    public void Shield()
    {
        if (enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }
        // ZIFU control lasts 8.6 s and the shield 8 s. The 10 s attackTimer keeps attacks and
        // CrossBomb off while the shield is up, unless a break shortens the timer.
        enemy.GetControlled(CONTROLTYPE.ZIFU, 8.6f);
        attackTimer = 10f;
        // 18.6 keeps the meter above zero while the shield is up. Both exits, breaking in Update
        // or ShieldDamage, set it back to MaxSP.
        shieldsp.SP = 18.6f;
        ShieldEffect.SetActive(true);
        animator.SetTrigger("Shield");
        if (is2)
        {
            enemy.currentAllShield += 9000;
        }
        else
        {
            enemy.currentAllShield += 7500;
        }
        ShieldDuration = 8f;
    }

    IEnumerator ShieldDamage()
    {
        ShieldEffect.SetActive(false);
        animator.SetTrigger("Shield");
        yield return new WaitForSeconds(0.3f);
        pozhierchu.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        // After two 0.3 s steps, every unit in enemyMove.target within 3.4 takes magic damage of
        // currentATK × 12 in the second form or × 8 in the first. With currentATK 100, that is
        // 1200 or 800.
        if (is2)
        {
            foreach (var enemy in enemyMove.target)
            {
                if (Vector3.Distance(gameObject.transform.position, enemy.gameObject.transform.position) < 3.4f)
                {
                    if (enemy.GetComponent<Enemy>() != null)
                    {
                        enemy.GetComponent<Enemy>().TakeDamage(this.enemy, this.enemy.currentATK * 12, DAMAGETYPE.MAGIC);
                    }
                }
            }
            shieldsp.SP = shieldsp.MaxSP;
            attackTimer = 1f;
        }
        else
        {
            foreach (var enemy in enemyMove.target)
            {
                if (Vector3.Distance(gameObject.transform.position, enemy.gameObject.transform.position) < 3.4f)
                {
                    if (enemy.GetComponent<Enemy>() != null)
                    {
                        enemy.GetComponent<Enemy>().TakeDamage(this.enemy, this.enemy.currentATK * 8, DAMAGETYPE.MAGIC);
                    }
                }
            }
            shieldsp.SP = shieldsp.MaxSP;
            attackTimer = 2.5f;
            // Only the first form wipes the leftover shield and waits 2.5 s; the second keeps what
            // remains and waits 1 s.
            enemy.currentAllShield = 0;
        }
        yield return new WaitForSeconds(1.5f);
        pozhierchu.SetActive(false);
    }

    public void CrossBomb()
    {
        if (enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }
        enemyMove.SetClip();
        attackTimer = 4f;
        atkmotivationtimer = 1.333f;
        animator.speed = 1f;
        enemies.Clear();
        // There is no range check here: any unit in enemyMove.target that is neither
        // isUntargetable nor isYinni qualifies.
        foreach (var enemy in enemyMove.target)
        {
            if (enemy != null)
            {
                if (!enemy.GetComponent<Enemy>().isUntargetable && !enemy.GetComponent<Enemy>().isYinni)
                {
                    enemies.Add(enemy);
                }
            }
        }
        // With no targets, the return comes before crosssp is refilled. SP stays at or below zero
        // and attackTimer is cleared, so the cast is tried again on the next frame.
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }

        if (enemies.Count > 0)
        {
            animator.SetBool("IsMoving", false);
            animator.SetTrigger("Cross");
            Weidijingtianbenti.SetActive(true);
            Weidijingtianeffect();
        }

        enemies = enemies
        .Select(enemyGameObject => new
        {
            GameObject = enemyGameObject,
            EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
            EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
        })
        .Where(x => x.EnemyComponent != null)
        .OrderBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
        .Select(x => x.GameObject)
        .ToList();

        // The first cross lands on the nearest unit. The second form adds one on the farthest
        // unit, which is the same unit when only one qualifies.
        StartCoroutine(WaitCrossBomb(enemies[0]));
        if (is2)
        {
            StartCoroutine(WaitCrossBomb(enemies[enemies.Count - 1]));
        }
        audioSource.clip = audioClips[3];
        audioSource.Play();
        crosssp.SP = 6.33f;
    }
    IEnumerator WaitCrossBomb(GameObject unit)
    {
        // The unit is checked again after crossinstime, since it may have been destroyed while
        // waiting. The spawned ZizaiSkill gets the attack value, this Enemy and the whole target
        // list.
        yield return new WaitForSeconds(crossinstime);
        if (unit != null)
        {
            GameObject spawn = Instantiate(Cross, unit.transform.position, Quaternion.identity);
            spawn.GetComponent<ZizaiSkill>().atk = enemy.currentATK;
            spawn.GetComponent<ZizaiSkill>().enemy = enemy;
            spawn.GetComponent<ZizaiSkill>().target = enemyMove.target;
        }
        // One second after the spawn, the body and all six Weidijingtianyings objects are hidden,
        // whichever three were shown. In the second form, both coroutines do this.
        yield return new WaitForSeconds(1f);
        Weidijingtianbenti.SetActive(false);
        Weidijingtianyings[0].SetActive(false);
        Weidijingtianyings[1].SetActive(false);
        Weidijingtianyings[2].SetActive(false);
        Weidijingtianyings[3].SetActive(false);
        Weidijingtianyings[4].SetActive(false);
        Weidijingtianyings[5].SetActive(false);
    }
    private void Weidijingtianeffect()
    {
        // The sign of spine's x scale picks which three objects to show: indexes 0–2 when
        // positive, 3–5 otherwise. The list needs six entries.
        if (spine.transform.localScale.x > 0)
        {
            Weidijingtianyings[0].SetActive(true);
            Weidijingtianyings[1].SetActive(true);
            Weidijingtianyings[2].SetActive(true);
        }
        else
        {
            Weidijingtianyings[3].SetActive(true);
            Weidijingtianyings[4].SetActive(true);
            Weidijingtianyings[5].SetActive(true);
        }
    }

    public void ChangeForm()
    {
        enemy.HPbar.AnimateHPBar(1f, 5f);
        StopAllCoroutines();
        is2 = true;
        // attackTimer at 20 and both SP values at 99 keep Update from attacking or casting during
        // the transition. WaitChangeForm lowers all three after 5 s.
        attackTimer = 20f;
        enemy.isUndead = true;
        enemy.isinvincible = true;
        enemy.GetControlled(CONTROLTYPE.ZIFU, 5f);
        enemy.isUntargetable = true;
        enemy.isunblockable = true;
        enemyBUFF.DEFAD = 0;
        enemyBUFF.DEFADNUM = 0;
        crosssp.SP = 99f;
        shieldsp.SP = 99f;
        shieldsp.MaxSP = 40f;
        enemy.currentAllShield = 0;
        ShieldEffect.SetActive(false);
        ShieldDuration = 0;
        StartCoroutine(WaitChangeForm());
    }
    IEnumerator WaitChangeForm()
    {
        audioSource3.clip = audioClips[2];
        audioSource3.Play();
        yield return new WaitForSeconds(5f);
        effect.SetActive(true);
        // At 5 s, isunblockable and isUndead are cleared, HP is set to BASEHP and ATKAD rises by
        // 0.1. Because crosssp is at 0, CrossBomb casts on the first frame the 0.5 s attackTimer
        // has run out.
        enemy.isunblockable = false;
        enemy.isUndead = false;
        enemy.currentHP = enemy.BASEHP;
        enemyBUFF.ATKAD += 0.1f;
        crosssp.SP = 0;
        shieldsp.SP = 40;
        attackTimer = 0.5f;
        invincibleeffect.SetActive(true);
        yield return new WaitForSeconds(5f);
        // isinvincible and isUntargetable stay on for another 5 s, ten in all since ChangeForm.
        enemy.isinvincible = false;
        invincibleeffect.SetActive(false);
        enemy.isUntargetable = false;
    }
}
