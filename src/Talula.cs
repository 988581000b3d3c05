/*
 * Runs a unit that has a melee strike, a ranged bolt, two timed skills and a one-time talent at
 * half health. Each frame Update checks the talent threshold first. It then checks the cut and
 * fire skills, which cast only when their EnemySP value is zero or less and no attack is running.
 * Otherwise it attacks: in melee through WaitDamage when a BlockUnit exists, and through
 * RangedAttack and WaitInstantiate when none does. Each skill sets attackTimer to a fixed lock
 * time, which holds off the other skill and normal attacks until the lock runs out. Both timers
 * are copied to EnemyAttack every frame.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Talula : MonoBehaviour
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
    /// Only the latest melee or ranged coroutine is stored. Skill coroutines are not stored, so
    /// only StopAllCoroutines ends them.
    /// </summary>
    Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;

    public float attackTimer;
    public float atkmotivationtimer;

    /// <summary>
    /// Ranged cycles use this motion time in place of atkmotivationtime. rangedatkdamagetime sets
    /// the bolt delay.
    /// </summary>
    public float rangedatkmotivationtime;
    public float rangedatkdamagetime;

    public List<GameObject> enemies;

    public GameObject Bullet;
    public GameObject inspoint;

    /// <summary>
    /// Starting MaxSP values for the fire and cut skills; Talent overwrites them with 7 and 15.
    /// </summary>
    public float skillfiretime;
    public float skillcuttime;

    public EnemySP firesp;
    public EnemySP cutsp;


    /// <summary>
    /// Scratch list, rebuilt on every fire cast, of candidates that do not yet carry Talulahuo.
    /// </summary>
    public List<GameObject> firelist;

    public float skillcutdamagetime;


    /// <summary>
    /// Set once Talent has run, so it never runs again.
    /// </summary>
    public bool iseffected;
    public GameObject effect;
    public GameObject fireeffect;

    public GameObject attackeffect;
    public GameObject cuteffect;
    public GameObject rimiansword;
    public GameObject fireskilleffect;

    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioClip audioClip;

    public AudioSource audioSource4;


    // Start is called before the first frame update
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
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


        // Each skill gets its own AUTO EnemySP component starting at SP 6. Update casts a skill
        // when its SP is zero or less, and casting sets SP back to MaxSP.
        firesp = gameObject.AddComponent<EnemySP>();
        cutsp = gameObject.AddComponent<EnemySP>();
        firesp.sptype = SPtype.AUTO;
        cutsp.sptype = SPtype.AUTO;
        firesp.SP = 6;
        cutsp.SP = 6;
        firesp.MaxSP = skillfiretime;
        cutsp.MaxSP = skillcuttime;


    }

    // Update is called once per frame
    void Update()
    {

        // The threshold is half of BASEHP, for example 5000 for a BASEHP of 10000. The first frame
        // at or below it triggers Talent.
        if (enemy.currentHP <= enemy.BASEHP * 0.5f && !iseffected)
        {
            iseffected = true;
            Talent();
        }

        // Cut is checked before fire. If both are ready on the same frame, SkillCut sets
        // attackTimer to 3.666, so the fire check below sees a running timer and waits.
        if (cutsp.SP <= 0)
        {
            if (attackTimer <= 0)
            {
                SkillCut();
            }

        }

        if (firesp.SP <= 0)
        {
            if (attackTimer <= 0)
            {
                SkillFire();
            }

        }




        // A stun or freeze cancels every coroutine, including skill delays, and zeroes both
        // timers.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        
        // With iszhanli set and a BlockUnit present mid-cycle, the stored attack is stopped and
        // the "Xuanyun" trigger fires.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }


        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS+0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            // Melee is used when something is blocking this unit, ranged otherwise. WaitDamage
            // sets these melee timers again 0.01 s later, this time with the motion time scaled.
            if (enemyMove.BlockUnit != null)
            {
                Attack();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
            }
            else
            {
                RangedAttack();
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

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }

    }

    void SkillFire()
    {
        if (enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }

        // No range check applies here, so any unit in enemyMove.target can be chosen.
        if (enemyMove.target.Count > 0)
        {
            firelist.Clear();
            foreach (GameObject e in enemyMove.target)
            {
                // Skips units with isYinni and units that already carry Talulahuo, so a marked
                // unit is not picked again while it still has that component.
                if (e.GetComponent<Talulahuo>() == null && !e.GetComponent<Enemy>().isYinni)
                {
                    firelist.Add(e);
                }

            }
            if (firelist.Count > 0)
            {
                // Random.Range with integer arguments excludes the upper bound, so index is always
                // a valid position in firelist.
                int index = Random.Range(0, firelist.Count);
                if (firelist[index] != null)
                {
                    // An untargetable pick returns without resetting SP, so the next frame draws
                    // again at random.
                    if (firelist[index].GetComponent<Enemy>().isUntargetable)
                    {
                        return;
                    }
                    enemyMove.SetClip();
                    // The 3.7 s lock equals the WaitFire delays of 1.3 + 0.2 + 2.2, so normal
                    // attacks and the cut skill stay locked for the whole cast.
                    attackTimer = 3.7f;
                    atkmotivationtimer = 3.7f;
                    animator.SetBool("IsMoving", false);
                    animator.SetTrigger("SkillFire");
                    audioSource2.Play();
                    StartCoroutine(WaitFire(firelist[index]));
                    // SP is refilled when the cast starts, so a stun that cancels WaitFire still
                    // leaves the skill on its full cooldown. WaitFire refills it again at the end.
                    firesp.SP = firesp.MaxSP;
                }
            }
        }
    }

    void SkillCut()
    {
        if (enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }

        // The closest target only decides whether the cast is in range; the damage goes to every
        // qualifying unit in the faction list.
        if (enemyMove.closestTarget == null || enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable)
        {
            return;
        }

        if (Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS+0.4f)
        {
            // Locks other actions for 3.666 s. rimiansword stays visible until WaitSkillCutEffect
            // hides it.
            attackTimer = 3.666f;
            atkmotivationtimer = 3.666f;
            animator.SetBool("IsMoving", false);
            animator.SetTrigger("SkillCut");
            rimiansword.SetActive(true);

            foreach (GameObject e in target)
            {
                // Uses a fixed radius of 3.9 around this unit, independent of currentATDS. Each
                // unit hit gets its own delayed damage coroutine.
                if (Vector3.Distance(e.transform.position, gameObject.transform.position) <= 3.9f && !e.GetComponent<Enemy>().isUntargetable && !e.GetComponent<Enemy>().isYinni)
                {
                    StartCoroutine(WaitSkillCutDamage(e));
                }
            }
            StartCoroutine(WaitSkillCutEffect());
            cutsp.SP = cutsp.MaxSP;
        }
    }

    void RangedAttack()
    {
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        // Ranged cycles use the separate ranged motion time, while the interval stays currentATI.
        atkmotivationtimer = rangedatkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();

        foreach (GameObject e in enemyMove.target)
        {
            if (e == null)
            {
                continue;
            }
            if (Vector3.Distance(e.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !e.GetComponent<Enemy>().isUntargetable && !e.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(e);

            }
        }


        // With no candidate in range, all timers are zeroed so the unit does not sit out a full
        // interval with nothing to shoot.
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }

        animator.SetBool("IsMoving", false);
        animator.SetTrigger("RangedAttack");

        // Ranged ranking puts taunting units first, then the nearest; only the top unit is shot.
        enemies = enemies
          .Select(enemyGameObject =>
              new
              {
                  GameObject = enemyGameObject,
                  EnemyComponent = enemyGameObject.GetComponent<Enemy>()
              })
          .OrderByDescending(x => x.EnemyComponent.isTaunt)
          .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
          .Select(x => x.GameObject)
          .ToList();

        attackcoroutine = StartCoroutine(WaitInstantiate(rangedatkdamagetime, enemies[0]));



    }

    void Attack()
    {   
        // 初始化 animator
        animator.SetBool("IsMoving", false);

        enemyMove.SetClip();

        // Melee always aims at the blocking unit, not the closest one. WaitDamage sets the timers
        // and the attack trigger.
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.BlockUnit));
    }

    // --------------------------------------------------------------天赋

    void Talent()
    {
        // Raises DEFAD by 1 and MRAD by 0.8, and shortens both skill maxima to the values below.
        effect.SetActive(true);
        enemyBUFF.DEFAD++;
        enemyBUFF.MRAD += 0.8f;
        skillcuttime = 15;
        skillfiretime = 7;
        firesp.MaxSP = skillfiretime;
        cutsp.MaxSP = skillcuttime;
    }

    IEnumerator WaitSkillCutDamage(GameObject unit)
    {
        // Each unit hit takes magic damage equal to currentATK after skillcutdamagetime. Every
        // such coroutine plays audioSource4.
        yield return new WaitForSeconds(skillcutdamagetime);
        audioSource4.Play();
        if (unit != null)
        {
            unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
        }      
    }
    IEnumerator WaitSkillCutEffect()
    {
        // The slash effect appears 0.2 s before the damage lands; with a skillcutdamagetime of 1.0
        // it spawns at 0.8 s.
        yield return new WaitForSeconds(skillcutdamagetime-0.2f);
        GameObject neweffect = Instantiate(cuteffect, this.gameObject.transform.position, Quaternion.identity);


        if (enemyMove.closestTarget != null)
        {
            // Mirrors the effect on x to match the sign of the spine's x scale.
            if (spine.transform.localScale.x > 0)
            {
                neweffect.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                neweffect.transform.localScale = new Vector3(-1, 1, 1);
            }
        }
        // rimiansword is hidden 2 s after the slash effect spawns.
        yield return new WaitForSeconds(2);
        rimiansword.SetActive(false);
    }

    void InsAttackEffect()
    {
        // Uses the same facing rule as the cut effect. WaitDamage calls this 0.15 s before the
        // hit.
        GameObject neweffect = Instantiate(attackeffect, gameObject.transform.position, Quaternion.identity);
        if (enemyMove.closestTarget != null)
        {
            if (spine.transform.localScale.x > 0)
            {
                neweffect.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                neweffect.transform.localScale = new Vector3(-1, 1, 1);
            }
        }
    }
    IEnumerator WaitInstantiate(float time, GameObject target)
    {
        // Scales the bolt delay by currentATI/BASEATI, matching the animator speed set in
        // RangedAttack.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);

        if(enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            yield break;
        }


        if (enemy.mabitimes == 0)
        {

            // A bolt spawns only if the target still exists and is alive. It aims 0.3 up and 0.3
            // along z from the target and carries 40% of currentATK, for example 200 from 500.
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                GameObject newbullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                newbullet.GetComponent<YangBullet>().enemy = enemy;
                newbullet.GetComponent<YangBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
                newbullet.GetComponent<YangBullet>().targetenemy = target.GetComponent<Enemy>();
                newbullet.GetComponent<YangBullet>().atk = enemy.currentATK*0.4f;
            }
            else
            {
                // A lost target fires "Xuanyun" and clears every timer so that a new attack can
                // start on the next frame.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }

        // While mabitimes is positive, the bolt is replaced by the shock effect and one charge is
        // used up.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }


    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // The motion time scales with the interval: atkmotivationtime 1 with currentATI 1.5 and
        // BASEATI 1 gives 1.5 s.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;

        // The wait is split so the effect spawns 0.15 s before the hit. With time 0.5 and equal
        // intervals, the effect appears at 0.36 s (0.01 + 0.35) and the damage lands at 0.51 s.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI - 0.15f);
        InsAttackEffect();
        yield return new WaitForSeconds(0.15f);

        // The target is checked only after the full delay. Because the iszhanli check sits inside
        // this branch, a dead target takes the else branch even while iszhanli is set.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }

            Enemy targetenemy = target.GetComponent<Enemy>();



            if (enemy.mabitimes == 0)
            {
                audioSource.Play();
                // Melee hits deal currentATK as REAL damage.
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.REAL);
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
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }

    }

    

    IEnumerator WaitFire(GameObject unit)
    {
        // The mark lands 1.5 s after the cast: 1.3 s until the skill effect shows, then 0.2 s
        // more.
        yield return new WaitForSeconds(1.3f);
        fireskilleffect.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        if (unit != null)
        {
            // Gives Talulahuo a timer of 30 and a spawned flame effect. The effect is parented to
            // the target's spine at a fixed local offset and carries its own AudioSource playing
            // audioClip, registered with AudioManager.
            unit.AddComponent<Talulahuo>();
            unit.GetComponent<Talulahuo>().timer = 30;
            GameObject neweffect = Instantiate(fireeffect);
            neweffect.transform.SetParent(unit.GetComponent<Enemy>().spine.transform);
            neweffect.transform.localPosition = new Vector3(0, 0.7f, -0.4f);
            neweffect.SetActive(true);
            neweffect.AddComponent<AudioSource>();
            neweffect.GetComponent<AudioSource>().clip = audioClip;
            AudioManager.Instance.AddAudioSource(neweffect.GetComponent<AudioSource>());
            neweffect.GetComponent<AudioSource>().Play();

            unit.GetComponent<Talulahuo>().effect = neweffect;
        }
        // After 2.2 s more, the skill effect is hidden and SP is refilled a second time.
        yield return new WaitForSeconds(2.2f);
        fireskilleffect.SetActive(false);

        firesp.SP = firesp.MaxSP;   
    }


}
