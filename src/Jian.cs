/*
 * Runs a two-form melee unit on top of the shared Enemy, EnemyMove and EnemyAttack components.
 * Update picks between a timed plain strike, the Skill dash through the blocking unit and the
 * SkillDamage area strike. It counts down its own attack timers and copies them into EnemyAttack
 * each frame. Two EnemySP gauges added in Start gate the dash (flashsp) and the area strike
 * (damagesp), and each ability leaves its gauge above MaxSP when it ends. When Enemy raises
 * OnChangeForm, ChangeForm sets is2, which adds extra hits, enables the Jiaoxie pulses at HP
 * thresholds and the timed yinni regain, and runs a revive sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Jian : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    /// <summary>
    /// Holds a reference to the opposing faction's list in EnemyManager, so it follows that list's
    /// changes. It is left unassigned for any faction other than BLUE or RED.
    /// </summary>
    public List<GameObject> target;

    public bool alive;
    /// <summary>
    /// Latest plain-strike coroutine, kept so Update can stop just that strike when iszhanli is set
    /// while blocked.
    /// </summary>
    Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;
    // Start is called before the first frame update
    public float attackTimer;
    public float atkmotivationtimer;

    /// <summary>
    /// Seconds passed by Jiaoxie both to GetControlled and to each affected gauge's notimer.
    /// </summary>
    public float jiaoxietime;
    public GameObject yinni;
    /// <summary>
    /// Seconds spent unblocked in the second form; at 3 the yinni state and object come back.
    /// </summary>
    public float huifuyinnitimer;
    void Start()
    {
        // Three sources are used: audioSource for plain hits, audioSource2 for the dash and area
        // strike, and audioSource3 for the form change and Jiaoxie.
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        AudioManager.Instance.AddAudioSource(audioSource3);
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = this.gameObject.GetComponent<EnemyAttack>();
        enemy = this.gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = this.gameObject.GetComponent<EnemyMove>();
        // Copied once, so later changes on EnemyAttack do not reach this component.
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

        // Both gauges are created here at runtime, so they do not exist before Start runs.
        flashsp = this.gameObject.AddComponent<EnemySP>();
        flashsp.sptype = SPtype.AUTO;
        flashsp.MaxSP = 30;

        damagesp = this.gameObject.AddComponent<EnemySP>();
        damagesp.sptype = SPtype.AUTO;
        damagesp.MaxSP = 15;

        // One charge for each HP threshold (75%, 50% and 25% of BASEHP). The charges are spent
        // only in the second form.
        jiaoxiecount = 3;
        // OnDisable removes this handler.
        enemy.OnChangeForm += HandleChangeForm;
    }

    // Update is called once per frame
    void Update()
    {



        // The three checks run in sequence within one frame, so a large hit can spend several
        // charges at once. With BASEHP 1000 and currentHP 200, the first check passes (200 < 750)
        // and leaves 2 charges. The second passes (200 < 500) and leaves 1, and the third passes
        // (200 < 250) and leaves 0, so Jiaoxie runs three times.
        if (jiaoxiecount > 0 && is2)
        {
            if (jiaoxiecount == 3 && enemy.currentHP < enemy.BASEHP * 0.75f)
            {
                Jiaoxie();
                jiaoxiecount--;
            }
            if (jiaoxiecount == 2 && enemy.currentHP < enemy.BASEHP * 0.5f)
            {
                Jiaoxie();
                jiaoxiecount--;
            }
            if (jiaoxiecount == 1 && enemy.currentHP < enemy.BASEHP * 0.25f)
            {
                Jiaoxie();
                jiaoxiecount--;
            }
        }


        // Being blocked drops yinni at once, in either form, and restarts the regain count.
        if (enemyMove.BlockUnit != null)
        {
            huifuyinnitimer = 0;
            enemy.isYinni = false;
            yinni.SetActive(false);
        }
        // Only the second form regains yinni, and only after 3 continuous unblocked seconds. Any
        // block in between resets the count to zero.
        if (enemyMove.BlockUnit == null && is2 && !enemy.isYinni)
        {
            huifuyinnitimer += Time.deltaTime;
            if (huifuyinnitimer >= 3)
            {
                enemy.isYinni = true;
                huifuyinnitimer = 0;
                yinni.SetActive(true);
            }
        }


        // When SkillDamage finds no unit in range, it returns without refilling damagesp, so it is
        // tried again every frame.
        if (attackTimer <= 0 && damagesp.SP <= 0)
        {
            SkillDamage();
        }


        // Stops every coroutine of this component, including a running dash, area strike or
        // form-change sequence, not just the plain strike.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        // A running strike is cancelled here, and WaitDamage checks the same condition again
        // before dealing damage.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // Acts only when this unit is alive and not isxuanyun or isdongjie, and its own grid cell
        // is not an obstacle. The closest target must be alive, targetable and within currentATDS
        // + 0.4, and attackTimer must have run out.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(this.gameObject.transform.position))
             && Vector3.Distance(enemyMove.closestTarget.transform.position, this.gameObject.transform.position) < (enemy.currentATDS + 0.4f) && attackTimer <= 0
             && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            // A positive flashsp gives a plain strike. An empty gauge gives the dash, but only
            // when a BlockUnit exists, because Skill aims at it. With an empty gauge and no
            // blocker nothing starts, and attackTimer stays at 0.
            if (flashsp.SP > 0)
            {
                Attack();
                // WaitDamage sets this value again after 0.01 s.
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
                // Both this return and the one above skip the countdown and the copy into
                // EnemyAttack below for this frame.
                return;
            }
            else if (flashsp.SP <= 0 && enemyMove.BlockUnit != null)
            {
                Skill();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
                // This overwrites the MaxSP that Skill just set, so the gauge reads 0 during the
                // dash until WaitFlash refills it at the end.
                flashsp.SP = 0;
            }

        }
        // The countdown runs after the decision, so a timer set this frame already loses this
        // frame's deltaTime.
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



        // The local flag makes this cleanup run once, on the first frame that Enemy reports death.
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();

        }

        // This is applied every frame while either flag is set. The next WaitDamage sets the speed
        // again from the ATI ratio.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }
    /// <summary>
    /// The target is captured at call time, so the strike resolves against that unit even if
    /// closestTarget changes meanwhile.
    /// </summary>
    void Attack()
    {

        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));


    }

    /// <summary>
    /// The dash grants invincibility and stun/freeze resistance; WaitFlash clears all three when
    /// the dash ends.
    /// </summary>
    void Skill()
    {
        flashsp.SP = flashsp.MaxSP;

        enemy.isinvincible = true;
        enemy.isxuanyunkangkangxing = true;
        enemy.isdongjiekangxing = true;
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Skill");

        // The direction is fixed at the start. It places the second effect 0.8 units ahead and
        // moves the unit 1.7 units at the end.
        Vector3 direction = (enemyMove.BlockUnit.transform.position - this.gameObject.transform.position).normalized;
        StartCoroutine(WaitFlash(direction));

    }

    /// <summary>
    /// The steps take 0.7 s in total in both forms: 0.1 s, then 0.2 s, then 0.2 s (0.05 s + 0.15 s
    /// in the second form), then 0.2 s. The second form lands one extra hit on BlockUnit.
    /// </summary>
    IEnumerator WaitFlash(Vector3 direction)
    {

        audioSource2.clip = audioClips[2];
        audioSource2.Play();
        yield return new WaitForSeconds(0.1f);
        if (enemyMove.closestTarget != null)
        {
            // Entries 0 and 1 are used when the target is to the right and entries 2 and 3
            // otherwise, so chuansuo needs at least four entries.
            if (enemyMove.closestTarget.transform.position.x > this.gameObject.transform.position.x)
            {
                GameObject daoguang = Instantiate(chuansuo[0], transform.position, Quaternion.identity);
                daoguang.transform.SetParent(this.gameObject.transform);
            }
            else
            {
                GameObject daoguang = Instantiate(chuansuo[2], transform.position, Quaternion.identity);
                daoguang.transform.SetParent(this.gameObject.transform);
            }
        }

        yield return new WaitForSeconds(0.2f);
        // The target may have died during the 0.2 s wait, so it is checked again here.
        if (enemyMove.closestTarget != null)
        if (enemyMove.closestTarget.transform.position.x > this.gameObject.transform.position.x)
        {
            Instantiate(chuansuo[1], this.gameObject.transform.position + direction * 0.8f, Quaternion.identity);
        }
        else
        {
            Instantiate(chuansuo[3], this.gameObject.transform.position + direction * 0.8f, Quaternion.identity);
        }

        // BlockUnit is read again at hit time, so it may be a different unit from the one Skill
        // aimed at.
        if (enemyMove.BlockUnit != null && enemyMove.BlockUnit.GetComponent<Enemy>() != null)
        {
            enemyMove.BlockUnit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.2f);
            InsShoujiEffect(enemyMove.BlockUnit);
        }
        if (is2)
        {
            yield return new WaitForSeconds(0.05f);
            if (enemyMove.BlockUnit != null && enemyMove.BlockUnit.GetComponent<Enemy>() != null)
            {
                enemyMove.BlockUnit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.2f);
                InsShoujiEffect(enemyMove.BlockUnit);
            }
            yield return new WaitForSeconds(0.15f);
        }
        else
        {
            yield return new WaitForSeconds(0.2f);
        }

        // The transform is moved directly along the stored direction.
        this.gameObject.transform.position += direction * 1.7f;
        animator.SetTrigger("Skill");
        yield return new WaitForSeconds(0.2f);


        enemyMove.SetClip();
        // While isreviveinvincible is set, the flags stay on, so WaitChangeForm is the one that
        // clears isinvincible.
        if (!isreviveinvincible)
        {
            enemy.isinvincible = false;
            enemy.isxuanyunkangkangxing = false;
            enemy.isdongjiekangxing = false;
        }
        // The gauge ends 0.5 above MaxSP rather than at MaxSP.
        flashsp.SP = flashsp.MaxSP + 0.5f;
    }

    /// <summary>
    /// The timing scales with currentATI / BASEATI. For example, with time 0.5, BASEATI 1 and
    /// currentATI 2, the animator speed is 0.5 and the wait is 0.5 × 2 − 0.2 = 0.8 s. The slash
    /// effect appears then, and damage lands 0.2 s later, about 1.01 s after the start.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        // This overrides the value set in Update, and it also restores a timer that Update may
        // have zeroed in the first 0.01 s.
        attackTimer = enemy.currentATI;

        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;

        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI - 0.2f);
        InsADaoguang();
        yield return new WaitForSeconds(0.2f);
        // If the target is gone or dead, no damage is dealt, and all timers are cleared here and
        // in EnemyAttack so a new attack can start at once.
        if (target != null && target.GetComponent<Enemy>().alive)
        {

            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // This cancels the strike, so no damage follows.
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            // When mabitimes is positive, the strike does no damage. It triggers the shock effect
            // and uses one charge instead, and flashsp gets nothing.
            if (enemy.mabitimes == 0)
            {
                if (!is2)
                {
                    targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.2f);
                    InsShoujiEffect(target);

                    audioSource.clip = audioClips[0];
                    audioSource.Play();
                }
                else
                {
                    audioSource.clip = audioClips[3];
                    audioSource.Play();
                    // The second form hits twice, 0.1 s apart, with the 0.4 argument. Only the
                    // first hit spawns the hit effect.
                    targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.4f);
                    InsShoujiEffect(target);
                    yield return new WaitForSeconds(0.1f);
                    targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.4f);
                }




                flashsp.AddSP(1);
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


    /// <summary>
    /// Seconds of invincibility that follow the 5-second revive in WaitChangeForm.
    /// </summary>
    public float invincibletime;

    /// <summary>
    /// Buffer cleared and refilled on each SkillDamage call.
    /// </summary>
    public List<GameObject> enemies;



    /// <summary>
    /// Only ChangeForm sets this, and nothing in this file resets it.
    /// </summary>
    public bool is2;
    /// <summary>
    /// Set while the revive invincibility runs, so WaitFlash does not clear the flags early.
    /// </summary>
    bool isreviveinvincible;
    public EnemySP flashsp;
    public EnemySP damagesp;
    public float skilldamagetime;

    public int jiaoxiecount;
    public GameObject jiaoxieeffect;
    public GameObject invincibleeffect;
    public GameObject shoujieffect;

    public GameObject adaoguang1;
    public GameObject skilldamage1daoguang;
    public GameObject skilldamage1sword;

    public GameObject skilldamage1lizi;
    public List<GameObject> chuansuo;




    public GameObject reviveleft;
    public GameObject reviveright;

    public GameObject skilldamage2daoguang;
    public GameObject jiaoxieeffectonunit;

    /// <summary>
    /// Selects the non-null entries of enemyMove.target within 1.9 units that are neither
    /// untargetable nor yinni. Each selected unit gets its own WaitSkillDamage, so sounds and
    /// effects play once per unit.
    /// </summary>
    void SkillDamage()
    {
        if (enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }

        enemyMove.SetClip();
        enemies.Clear();
        foreach (GameObject target in enemyMove.target)
        {
            if (target == null)
            {
                continue;
            }
            if (Vector3.Distance(target.transform.position, transform.position) <= 1.9f && !target.GetComponent<Enemy>().isUntargetable && !target.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(target);
            }
        }
        if (enemies.Count == 0)
        {
            return;
        }

        // Locks out the plain strike, the dash and another area strike for 4 seconds.
        attackTimer = 4;
        atkmotivationtimer = 4;
        damagesp.SP = damagesp.MaxSP;
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Skill2");

        foreach (GameObject e in enemies)
        {
            StartCoroutine(WaitSkillDamage(e));
        }

    }

    /// <summary>
    /// The BlockUnit takes the damage call with 0.2 in the first form and 0.4 in the second. Other
    /// units use the overload without that argument. The second form repeats the hit 0.1 s later.
    /// </summary>
    IEnumerator WaitSkillDamage(GameObject unit)
    {

        audioSource2.clip = audioClips[1];
        audioSource2.Play();
        if (!is2)
        {
            skilldamage1sword.SetActive(true);
            Instantiate(skilldamage1lizi, this.gameObject.transform.position + new Vector3(0, 0.5f, 0.3f), Quaternion.identity);
        }
        yield return new WaitForSeconds(skilldamagetime - 0.2f);
        if (!is2)
        {
            InsSkill1DamageDaoguang();
        }
        else
        {
            InsSkill2DamageDaoguang();
        }
        yield return new WaitForSeconds(0.2f);


        if (is2)
        {
            audioSource2.clip = audioClips[9];
            audioSource2.Play();
            if (unit == enemyMove.BlockUnit)
            {
                unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.4f);
                InsShoujiEffect(unit);
            }
            else
            {
                unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                InsShoujiEffect(unit);
            }
        }
        else
        {
            audioSource2.clip = audioClips[8];
            audioSource2.Play();
            if (unit == enemyMove.BlockUnit)
            {
                unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.2f);
                InsShoujiEffect(unit);
            }
            else
            {
                unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                InsShoujiEffect(unit);
            }
        }

        if (is2)
        {
            yield return new WaitForSeconds(0.1f);
            if (is2)
            {
                if (unit == enemyMove.BlockUnit)
                {
                    unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.4f);
                    InsShoujiEffect(unit);
                }
                else
                {
                    unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                    InsShoujiEffect(unit);
                }

            }
            else
            {
                if (unit == enemyMove.BlockUnit)
                {
                    unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.2f);
                    InsShoujiEffect(unit);
                }
                else
                {
                    unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                    InsShoujiEffect(unit);
                }

            }
        }
        // Each unit's coroutine writes the same value, so the last one to finish decides it.
        damagesp.SP = damagesp.MaxSP + 0.8f;

        yield return new WaitForSeconds(1);
        // With several units, the first coroutine to reach this line hides the sword for all of
        // them.
        skilldamage1sword.SetActive(false);
    }

    void InsShoujiEffect(GameObject target)
    {
        Instantiate(shoujieffect, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);

    }

    /// <summary>
    /// The sign of the spine's x scale sets the effect's facing. With no closestTarget, the
    /// prefab's own scale is kept.
    /// </summary>
    void InsADaoguang()
    {
        GameObject adaoguang = Instantiate(adaoguang1, this.gameObject.transform.position, Quaternion.identity);
        if (enemyMove.closestTarget != null)
        {
            if (spine.transform.localScale.x > 0)
            {
                adaoguang.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                adaoguang.transform.localScale = new Vector3(-1, 1, 1);
            }
        }

    }

    void InsSkill1DamageDaoguang()
    {
        GameObject adaoguang = Instantiate(skilldamage1daoguang, this.gameObject.transform.position, Quaternion.identity);
        if (enemyMove.closestTarget != null)
        {
            if (spine.transform.localScale.x > 0)
            {
                adaoguang.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                adaoguang.transform.localScale = new Vector3(-1, 1, 1);
            }
        }
    }

    void InsSkill2DamageDaoguang()
    {
        GameObject adaoguang = Instantiate(skilldamage2daoguang, this.gameObject.transform.position, Quaternion.identity);
        if (enemyMove.closestTarget != null)
        {
            if (spine.transform.localScale.x > 0)
            {
                adaoguang.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                adaoguang.transform.localScale = new Vector3(-1, 1, 1);
            }
        }
    }
    /// <summary>
    /// The code uses indices 0, 1, 2, 3, 6, 7, 8 and 9.
    /// </summary>
    public List<AudioClip> audioClips;
    public AudioSource audioSource;
    public AudioSource audioSource2;

    public AudioSource audioSource3;
    /// <summary>
    /// StopAllCoroutines cancels any pending strike, dash or area strike. The five-second
    /// GetControlled matches the first wait in WaitChangeForm.
    /// </summary>
    public void ChangeForm()
    {

        enemy.HPbar.AnimateHPBar(1f, 5f);
        StopAllCoroutines();
        is2 = true;
        enemy.isUndead = true;
        enemy.isinvincible = true;
        isreviveinvincible = true;
        enemy.GetControlled(CONTROLTYPE.ZIFU, 5);
        enemy.isUntargetable = true;
        enemy.isunblockable = true;
        // 99 keeps every attack branch in Update closed until WaitChangeForm sets the timers back
        // to 0.
        attackTimer = 99;
        atkmotivationtimer = 99;
        StartCoroutine(WaitChangeForm());

    }

    /// <summary>
    /// The first phase shows the revive object for 5 s. After it, both gauges are zeroed, so the
    /// dash and the area strike are ready as soon as their other conditions hold. Invincibility and
    /// untargetability then last another invincibletime seconds.
    /// </summary>
    IEnumerator WaitChangeForm()
    {
        audioSource3.clip = audioClips[6];
        audioSource3.Play();
        if (spine.transform.localScale.x > 0)
        {
            reviveright.SetActive(true);
        }
        else
        {
            reviveleft.SetActive(true);
        }
        yield return new WaitForSeconds(5);
        reviveright.SetActive(false);
        reviveleft.SetActive(false);
        enemy.isunblockable = false;
        enemy.isUndead = false;
        attackTimer = 0;
        atkmotivationtimer = 0;
        flashsp.SP = 0;
        damagesp.SP = 0;
        enemy.isYinni = true;
        yinni.SetActive(true);
        invincibleeffect.SetActive(true);
        yield return new WaitForSeconds(invincibletime);
        enemy.isinvincible = false;
        isreviveinvincible = false;
        invincibleeffect.SetActive(false);
        enemy.isUntargetable = false;
    }

    /// <summary>
    /// Affects each unit in enemyMove.target within 3.2 units that is neither yinni nor
    /// untargetable. For every EnemySP on such a unit, AUTO gauges are filled and all other types
    /// are emptied, and further adding is blocked for jiaoxietime.
    /// </summary>
    void Jiaoxie()
    {
        audioSource3.clip = audioClips[7];
        audioSource3.Play();
        Instantiate(jiaoxieeffect, this.gameObject.transform.position, Quaternion.identity);
        foreach (var target in enemyMove.target)
        {
            if (Vector3.Distance(target.transform.position, this.gameObject.transform.position) < 3.2f && !target.GetComponent<Enemy>().isYinni && !target.GetComponent<Enemy>().isUntargetable)
            {
                GameObject tep = Instantiate(jiaoxieeffectonunit, target.transform.position, Quaternion.identity);
                tep.transform.SetParent(target.transform);
                target.GetComponent<Enemy>().GetControlled(CONTROLTYPE.ZHANLI, jiaoxietime);
                if (target.GetComponents<EnemySP>().Length != 0)
                {
                    foreach (var sp in target.GetComponents<EnemySP>())
                    {
                        if (sp.sptype == SPtype.AUTO)
                        {
                            sp.SP = sp.MaxSP;
                        }
                        else
                        {
                            sp.SP = 0;
                        }
                        sp.isunadd = true;
                        sp.notimer = jiaoxietime;
                    }
                }


            }
        }
    }
    void HandleChangeForm()
    {
        ChangeForm();
    }
    /// <summary>
    /// Removes the handler added in Start.
    /// </summary>
    private void OnDisable()
    {
        enemy.OnChangeForm -= HandleChangeForm;
    }
}
