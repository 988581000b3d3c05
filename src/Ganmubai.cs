/*
 * Two MonoBehaviours run the attack logic for two unit types, on top of the shared Enemy,
 * EnemyMove, EnemyBUFF and EnemyAttack components they cache in Start. Each Update decides when to
 * start an attack: the unit is alive, the closest target is alive, targetable and in range, the
 * attack timer has run out, and the unit is not under isxuanyun or isdongjie. Coroutines then time
 * the animation, visual effects and damage. The countdown timers are copied back to EnemyAttack
 * each frame. Jiefangquan gets a one-time buff on its fourth attack. Jiesidun fills SP from normal
 * hits, uses a skill at full SP, and switches to a second form when Enemy raises OnChangeForm.
 */
using System.Collections;
using System.Collections.Generic;
using Random = UnityEngine.Random;
using UnityEngine;
using System.Linq;
using Spine.Unity;
using TMPro;
/// <summary>
/// Attacks the closest target in melee. It counts attacks made while mabitimes is zero, and the
/// fourth one calls Jiefang, which restores attack speed and raises attack.
/// </summary>
public class Jiefangquan : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    /// <summary>
    /// Holds the same list object as EnemyManager's opposing-faction list, not a copy, so it sees
    /// units added to or removed from that list.
    /// </summary>
    public List<GameObject> target;
    /// <summary>
    /// Local copy of enemy.alive, used so the death cleanup in Update runs only on the frame the
    /// unit dies.
    /// </summary>
    public bool alive=true;
    /// <summary>
    /// Only the most recent WaitDamage is kept here, so the block check in Update can stop that
    /// attack without touching other coroutines.
    /// </summary>
    Coroutine attackcoroutine;

    /// <summary>
    /// Copied once from EnemyAttack in Start. It is the base delay from attack start to damage, and
    /// WaitDamage scales it by currentATI / BASEATI.
    /// </summary>
    public float attackdamagetime;
    public float atkmotivationtime;//攻击动机剩余时间
    public float attackTimer;
    public float atkmotivationtimer;

    /// <summary>
    /// Counts only attacks started while mabitimes is zero. It keeps growing past 4, so the checks
    /// for 3 and 4 each fire only once.
    /// </summary>
    public int attackTimes=0;
    public bool isJiefang=false;

    /// <summary>
    /// Splits the damage delay: this fraction passes before the blade effect spawns, and the rest
    /// passes before damage. For example, 0.4 with a 1s scaled delay gives 0.4s, then 0.6s.
    /// </summary>
    [Range(0, 1)]
    public float atkeffectrate;

    public GameObject daoguang;

    public GameObject jiefangeffect;

    public AudioSource audioSource;
    public AudioSource audioSource2;

    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);

        // Start lowers attack speed by 50. Jiefang later adds the 50 back.
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyBUFF.ATKSPDADNUM = -50;
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();

        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;

        alive = true;
        // If the faction is neither BLUE nor RED, target keeps whatever list it was given in the
        // inspector.
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
    }
    void Update()
    {
        // While isxuanyun or isdongjie is set, this runs every frame and cancels any pending hit.
        // Zeroing both timers lets an attack start as soon as the state ends.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }

        //ЭЃжЙеНЕТ
        if(attackTimer>0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            // When the unit is in the iszhanli state and blocked while an attack is counting down,
            // the attack is cancelled and the timer reset. The early return below then keeps new
            // attacks from starting while that state lasts.
            attackTimer = 0;
            if(attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // The unit's own grid cell must not be an obstacle. Range gets a 0.4 margin over
        // currentATDS.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }



            // While mabitimes is positive, the attack still plays but is not counted, and
            // WaitDamage uses up a charge instead of dealing damage.
            if (enemy.mabitimes == 0)
            {
                attackTimes++;
                // The third attack only plays the Jiefang animation. The buff itself comes with
                // the fourth.
                if(attackTimes==3)
                {
                    animator.SetBool("IsMoving", false);
                    animator.SetTrigger("Jiefang");
                }
                // The isJiefang check keeps the buff from stacking if attackTimes were ever reset.
                if(attackTimes == 4 && !isJiefang)
                {
                    Jiefang();
                }
            }


            Attack();
            // WaitDamage sets attackTimer to currentATI again 0.01s later, so the BASEATI value
            // from the fourth attack lasts only that brief moment.
            attackTimer = enemy.currentATI;
            if(attackTimes==4)
            {
                attackTimer = enemy.BASEATI;
            }
            atkmotivationtimer = atkmotivationtime;
        }

        // The countdown runs on the same frame an attack starts, so the first decrement happens
        // right away.
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0)
        {
            atkmotivationtimer -= Time.deltaTime;
        }

        // EnemyAttack gets the timers every frame, so any code reading EnemyAttack sees this
        // script's timing.
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;
        //death
        if (!enemy.alive && alive)
        {
            // StopAllCoroutines drops any hit still pending when the unit dies.
            alive = false;
            StopAllCoroutines();
        }
        // This comes after the attack logic, so it overrides the speed any coroutine set earlier.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }
    void Attack()
    {
        animator.SetBool("IsMoving", false);
        audioSource.Play();
        enemyMove.SetClip();
        // The target is captured now, so damage goes to this object even if closestTarget changes
        // during the windup.
        attackcoroutine=StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    IEnumerator WaitDamage(float time, GameObject target)
    {
        // The short wait lets the animator leave its movement state before the Attack trigger
        // fires.
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // Both timers scale with currentATI / BASEATI. With currentATI 2 and BASEATI 1, the windup
        // lasts twice as long and the animator plays at half speed.
        atkmotivationtimer = atkmotivationtime*enemy.currentATI/enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;

        // The two waits add up to time * currentATI / BASEATI, split by atkeffectrate.
        yield return new WaitForSeconds(time* atkeffectrate* enemy.currentATI / enemy.BASEATI);
        InsDaoguang();

        yield return new WaitForSeconds(time *(1- atkeffectrate)* enemy.currentATI / enemy.BASEATI);



        // If the target has been destroyed or is dead when the hit lands, the timers are cleared
        // so the next attack can start at once.
        if (target != null && target.GetComponent<Enemy>().alive)
        {


            // Becoming blocked while in the iszhanli state during the windup cancels the hit.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                yield break;
            }


            Enemy targetenemy = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                // After Jiefang, each hit also spawns the black damage effect and passes an extra
                // 0.6f argument to TakeDamage.
                if (isJiefang)
                {
                    Instantiate(EnemyManager.Instance.damageeffectblack, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity); ;
                    targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.6f);
                    yield return null;
                }
                else
                {
                    targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                }

            }
            // A mabitimes charge replaces the damage for this hit and is used up.
            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes -= 1;
                yield return null;
            }

        }
        else
        {
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }

    /// <summary>
    /// Public, so it can be called from outside as well. It cancels the -50 attack speed set in
    /// Start and adds 0.5 to ATKAD.
    /// </summary>
    public void Jiefang()
    {
        audioSource2.Play();
        jiefangeffect.SetActive(true);
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Jiefang");
        enemyBUFF.ATKSPDADNUM += 50;
        enemyBUFF.ATKAD += 0.5f;
        isJiefang = true;
    }
    void InsDaoguang()
    {
        if (daoguang != null)
        {
            // The blade effect spawns at this unit and is mirrored to match the spine's facing. If
            // there is no closest target, the prefab keeps its own scale.
            GameObject newdaoguang = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            //ИљОнЕаШЫЕФЮЛжУЕїећЕЙЙтЕФЪ§ОнзјБъ
            if (enemyMove.closestTarget != null)
            {
                //ЦЋЮЛ
                if (spine.transform.localScale.x > 0)
                {
                    newdaoguang.transform.localScale = new Vector3(1f, 1f, 1f);
                }
                else
                {
                    newdaoguang.transform.localScale = new Vector3(-1f, 1f, 1f);
                }
            }
        }
    }
}
/// <summary>
/// Two-form ranged and melee unit. In form one, normal shots fire bullets and the skill fires at up
/// to two targets. In form two, it hits in melee and the skill strikes twice. SP from EnemySP picks
/// between attack and skill.
/// </summary>
public class Jiesidun : MonoBehaviour
{
    public int ID;
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive = true;
    Coroutine attackcoroutine;

    /// <summary>
    /// Suffix 1 is used in form one (is2 false), suffix 2 in form two. Each value is scaled by
    /// currentATI / BASEATI when used.
    /// </summary>
    public float attackdamagetime1;
    public float attackdamagetime2;

    public float skilldamagetime1;
    public float skilldamagetime2;
    public float atkmotivationtime1;//攻击动机恢复总时间
    public float atkmotivationtime2;
    public float skillmotivationtime1;//攻击动机恢复总时间
    public float skillmotivationtime2;
    public float attackTimer;
    public float atkmotivationtimer;

    /// <summary>
    /// Reused buffer that is cleared, filled with in-range targets, then replaced by a sorted list
    /// on each form-one attack or skill.
    /// </summary>
    public List<GameObject> enemies;

    public EnemySP enemysp;

    /// <summary>
    /// Tracks the form. It is set only by ChangeForm and never cleared.
    /// </summary>
    bool is2;

    public GameObject inspoint;
    public GameObject Bullet;
    public GameObject shield1;
    public GameObject shield2;
    public GameObject aeffect1;
    public GameObject skilleffect1left;
    public GameObject skilleffect1right;
    public GameObject fuhuo;

    public GameObject aeffect2;
    public GameObject adaoguang;
    public GameObject skilldaoguang;
    public GameObject shoujixiaoguo;

    public AudioSource audioSource;
    public List<AudioClip> audioClips;
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        // The handler is removed in OnDisable, so a disabled unit does not react to the event.
        enemy.OnChangeForm += HandleChangeForm;

        alive = true;
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
        is2 = false;
        // Sets revive to 1 and adds 50 MR. ChangeForm takes the 50 MR away again.
        enemy.revive = 1;
        enemyBUFF.MRADNUM += 50;

        // SP is added at runtime with a maximum of 3. Each landed normal hit adds 1, so the fourth
        // attack cycle becomes a skill.
        enemysp = gameObject.AddComponent<EnemySP>();
        enemysp.sptype = SPtype.ATK;
        enemysp.MaxSP = 3;
    }
    void Update()
    {
        // Same control handling as Jiefangquan. It also cancels the WaitChangeForm coroutine if
        // that is running.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }

        //ЭЃжЙеНЕТ
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }

            // At full SP the skill replaces the normal attack. The inner range check uses the same
            // margin as the outer condition.
            if(enemysp.SP == 3)
            {
                if (Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) <= enemy.currentATDS + 0.4f)
                {
                    Skill();
                    // Returning skips this frame's countdown and the sync to EnemyAttack. The next
                    // frame does both.
                    if (is2)
                    {
                        atkmotivationtimer = skillmotivationtime2;
                        attackTimer = enemy.currentATI;
                    }
                    else
                    {
                        atkmotivationtimer = skillmotivationtime1;
                        attackTimer = enemy.currentATI;
                    }
                    return;
                }
            }
            else
            {
                // Attack sets its own timers, so nothing is assigned here.
                Attack();
                return;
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
        //death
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
    /// <summary>
    /// Sets the timers first. Then form one picks a target through the sorted buffer, while form
    /// two attacks the closest target in melee.
    /// </summary>
    void Attack()
    {
        enemyMove.SetClip();
        animator.SetBool("IsMoving", false);
        attackTimer = enemy.currentATI;
        if (is2)
        {
            atkmotivationtimer = atkmotivationtime2;
            enemyAttack.atkmotivationtimer = atkmotivationtimer;
        }
        else
        {
            atkmotivationtimer = atkmotivationtime1;
            enemyAttack.atkmotivationtimer = atkmotivationtimer;
        }

        // Animator speed is the inverse of the interval ratio, so a slowed attack plays its
        // animation more slowly to match.
        animator.speed = enemy.BASEATI / enemy.currentATI;
        if (!is2)
        {
            enemies.Clear();
            foreach (GameObject go in enemyMove.target)
            {
                if (go == null)
                    continue;
                // Null entries are skipped. Targets count if they are within currentATDS + 0.4 and
                // are not untargetable.
                if (Vector3.Distance(go.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !go.GetComponent<Enemy>().isUntargetable)
                {
                    enemies.Add(go);
                }
            }
            // With nothing in range, the timers are cleared so Update tries again on the next
            // frame instead of waiting a full interval.
            if (enemies.Count == 0)
            {
                attackTimer = 0f;
                atkmotivationtimer = 0f;
                enemyAttack.atkmotivationtimer = 0f;
                enemyAttack.attackTimer = 0f;
                return;
            }
            // Targets whose EnemyMove is blocked by this unit come first, then taunting targets,
            // then the nearest. Entries without an Enemy component are dropped.
            enemies = (from enemyGameObject in enemies
                       select new
                       {
                           GameObject = enemyGameObject,
                           EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                           EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
                       } into x
                       where x.EnemyComponent != null
                       orderby x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject descending,
                               x.EnemyComponent.isTaunt descending,
                               Vector3.Distance(x.GameObject.transform.position, transform.position) // іціөО»КЦңЕЕРт
                        select x.GameObject).ToList(); // КЧЎҖСЎФсҪх№ыЧӘ»»ОӘБРұн?
            // The first entry of the sorted list is attacked whatever the count.
            if (enemies.Count == 1)
            {
                attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime1, enemies[0], false));
            }
            else if (enemies.Count > 1)
            {
                attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime1, enemies[0], false));
            }
        }
        else //2ЧҙМ¬
        {
            // aeffect2 is turned off at the end of WaitDamage, or on the blocked path inside it.
            aeffect2.SetActive(true);
            audioSource.clip = audioClips[2];
            audioSource.Play();
            attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime2, enemyMove.closestTarget,false));
        }
    }
    /// <summary>
    /// Handles both form-one shots. isstun false is a normal attack that adds SP, and true is a
    /// skill bullet. Both fire a JiesidunBullet from inspoint carrying the target's position offset
    /// by (0, 0.3, 0.3).
    /// </summary>
    IEnumerator WaitInstantiate(float time, GameObject target, bool isstun)
    {

        // The timers are set both before and after the 0.01s wait.
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime1 * enemy.currentATI / enemy.BASEATI;

        yield return new WaitForSeconds(0.01f);
        if (!isstun)
        {
        animator.SetTrigger("Attack");
            animator.speed = enemy.BASEATI / enemy.currentATI;
        }
        else
        {
            animator.SetTrigger("Skill");
            animator.speed = enemy.BASEATI / enemy.currentATI;
        }

        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime1 * enemy.currentATI / enemy.BASEATI;

        if (!isstun) //ЦХЙҘ

        {
            // The 0.5s split keeps the total delay at time * ratio, with aeffect1 showing for the
            // last half second.
            yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI-0.5f);

            aeffect1.SetActive(true);
            yield return new WaitForSeconds(0.5f);

            // A dead or destroyed target cancels the shot, plays Xuanyun, and clears the timers.
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                if (enemy.iszhanli && enemyMove.BlockUnit != null)
                {
                    attackTimer = 0f;
                    aeffect1.SetActive(false);
                    yield break;
                }

                if (enemy.mabitimes == 0 && target!=null)
                {
                    audioSource.clip = audioClips[0];
                    audioSource.Play();

                    // SP rises when the bullet is fired, not when it hits.
                    enemysp.AddSP(1);
                    GameObject newBullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                    newBullet.GetComponent<JiesidunBullet>().enemy = enemy;
                    newBullet.GetComponent<JiesidunBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
                    newBullet.GetComponent<JiesidunBullet>().targetenemy = target.GetComponent<Enemy>();
                    newBullet.GetComponent<JiesidunBullet>().atk = enemy.currentATK;
                    newBullet.GetComponent<JiesidunBullet>().isStun = isstun;
                }
                // If mabitimes is positive, a charge is used up instead of firing.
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
                attackTimer = 0f;
                atkmotivationtimer = 0f;
                enemyAttack.atkmotivationtimer = 0f;
            }

            // aeffect1 stays on for one more second after the shot.
            yield return new WaitForSeconds(1f);
            aeffect1.SetActive(false);
        }
        else//ОјТҝ
        {
            yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI - 0.5f);

            // The effect side depends on whether the target is to the right of this unit on x.
            if ((target.transform.position - gameObject.transform.position).x > 0)
            { skilleffect1right.SetActive(true); }
            else
            { skilleffect1left.SetActive(true); }
            yield return new WaitForSeconds(0.5f);

            // Skill bullets skip the alive check and the mabitimes check, and they add no SP.
            if (target != null)
            {
                GameObject newBullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                newBullet.GetComponent<JiesidunBullet>().enemy = enemy;
                newBullet.GetComponent<JiesidunBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
                newBullet.GetComponent<JiesidunBullet>().targetenemy = target.GetComponent<Enemy>();
                newBullet.GetComponent<JiesidunBullet>().atk = enemy.currentATK;
                newBullet.GetComponent<JiesidunBullet>().isStun = isstun;
            }
            // Both side effects are turned off, whichever one was shown.
            yield return new WaitForSeconds(2f);
            skilleffect1left.SetActive(false);
            skilleffect1right.SetActive(false);
        }
    }
    /// <summary>
    /// Form-two melee. isskill false is a normal hit that adds SP. true is the skill, which calls
    /// TakeDamage twice, 0.2s apart, each with the extra 0.6f argument.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target, bool isskill)
    {

        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (!isskill)//ХэіЈ
            {


                yield return new WaitForSeconds(0.01f);

                animator.SetTrigger("Attack");
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime2 * enemy.currentATI / enemy.BASEATI;
                animator.speed = enemy.BASEATI / enemy.currentATI;

                // With time 1.0 and a ratio of 1.5, the wait is 1.3s, then the blade effect shows,
                // then 0.2s passes before the hit.
                yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI - 0.2f);

                InsDaoguang();

                yield return new WaitForSeconds(0.2f);


                // The target is checked again because it may have been destroyed during the
                // windup.
                Enemy targetenemy = target != null ? target.GetComponent<Enemy>() : null;

                if (target != null && targetenemy.alive)

                {

                    if (enemy.iszhanli && enemyMove.BlockUnit != null)
                    {
                        attackTimer = 0f;
                        aeffect2.SetActive(false);
                        yield break;
                    }

                    if (enemy.mabitimes == 0)
                    {

                        audioSource.clip = audioClips[3];
                        audioSource.Play();

                        targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                        Instantiate(shoujixiaoguo, target.transform.position, Quaternion.identity); ;
                        // In form two, SP rises only when damage is actually dealt.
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
                    animator.SetTrigger("Xuanyun");
                    attackTimer = 0f;
                    atkmotivationtimer = 0f;
                    enemyAttack.atkmotivationtimer = 0f;
                }
            }
            else//Ҫ·Ҫ·
            {
                yield return new WaitForSeconds(0.01f);

                animator.SetTrigger("Skill");
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime2 * enemy.currentATI / enemy.BASEATI;
                animator.speed = enemy.BASEATI / enemy.currentATI;

                // The skill blade effect appears 0.1s before the first hit, placed at the target.
                yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI-0.1f);
                InsSkillDaoguang(target);

                yield return new WaitForSeconds(0.1f);

                Enemy targetenemy = target != null ? target.GetComponent<Enemy>() : null;
                if (target != null && targetenemy.alive)

                {
                    audioSource.clip = audioClips[4];
                    audioSource.Play();

                    targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.6f);
                    Instantiate(shoujixiaoguo, target.transform.position, Quaternion.identity); ;
                    // The second hit reuses targetenemy without checking alive again.
                    yield return new WaitForSeconds(0.2f);

                    audioSource.clip = audioClips[4];
                    audioSource.Play();

                    targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL, 0.6f);
                    Instantiate(shoujixiaoguo, target.transform.position, Quaternion.identity); ;
                }
            }
        }
        else
        {
            animator.SetTrigger("Xuanyun");
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
        }
        // Reached on every path except the blocked yield break, which already turns aeffect2 off
        // itself.
        aeffect2.SetActive(false);
    }

    /// <summary>
    /// Same facing logic as Jiefangquan's blade effect, using the adaoguang prefab.
    /// </summary>
    void InsDaoguang()
    {
        GameObject newdaoguang = Instantiate(adaoguang, gameObject.transform.position, Quaternion.identity);
        //ёщѕЭөРИЛөДО»ЦГөчЗАөАұдөДКэѕЭЧш±к
        if (enemyMove.closestTarget != null)
        {
            //ЖЕО»
            if (spine.transform.localScale.x > 0)
            {
                newdaoguang.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            else
            {
                newdaoguang.transform.localScale = new Vector3(-1f, 1f, 1f);
            }

        }

    }

    /// <summary>
    /// Spawns at the target, raised by 0.1, and mirrored by the spine's facing when there is a
    /// closest target.
    /// </summary>
    void InsSkillDaoguang(GameObject target)
    {
        GameObject newdaoguang = Instantiate(skilldaoguang, target.transform.position + new Vector3(0f, 0.1f, 0f), Quaternion.identity);
        //ёщѕЭөРИЛөДО»ЦГөчЗАөАұдөДКэѕЭЧш±к
        if (enemyMove.closestTarget != null)
        {
            //ЖЕО»
            if (spine.transform.localScale.x > 0)
            {
                newdaoguang.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            else
            {
                newdaoguang.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
        }
    }

    /// <summary>
    /// Resets animator speed to 1, so the skill plays at normal speed whatever the current attack
    /// interval.
    /// </summary>
    void Skill()
    {
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            return;
        }
        enemyMove.SetClip();
        animator.SetBool("IsMoving", false);
        animator.speed = 1;
        if (!is2)
        {
            audioSource.clip = audioClips[1];
            audioSource.Play();
            enemies.Clear();
            foreach (GameObject go in enemyMove.target)
            {
                // Uses currentATDS without the 0.4 margin and also excludes isYinni targets, so
                // the skill can find no one even when Update saw a target in range.
                if (Vector3.Distance(go.transform.position, transform.position) <= enemy.currentATDS && !go.GetComponent<Enemy>().isUntargetable && !go.GetComponent<Enemy>().isYinni)
                {
                    enemies.Add(go);
                }
            }
            if (enemies.Count == 0)
            {
                attackTimer = 0f;
                atkmotivationtimer = 0f;
                enemyAttack.atkmotivationtimer = 0f;
                enemyAttack.attackTimer = 0f;
                return;
            }
            // SP is spent only after at least one target is found. Otherwise SP stays at 3 and the
            // skill is tried again next frame.
            enemysp.SP = 0;
            enemies = (from enemyGameObject in enemies
                       select new
                       {
                           GameObject = enemyGameObject,
                           EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                           EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
                       } into x
                       where x.EnemyComponent != null
                       orderby x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject descending,
                               x.EnemyComponent.isTaunt descending,
                               Vector3.Distance(x.GameObject.transform.position, transform.position) // іціөО»КЦңЕЕРт
                        select x.GameObject).ToList(); // КЧЎҖСЎФсҪх№ыЧӘ»»ОӘБРұн?
            // Fires at the first one or two sorted targets, one WaitInstantiate each.
            if (enemies.Count == 1)
            {
                StartCoroutine(WaitInstantiate(skilldamagetime1, enemies[0], true));
            }
            else if (enemies.Count == 2)
            {
                StartCoroutine(WaitInstantiate(skilldamagetime1, enemies[0], true));
                StartCoroutine(WaitInstantiate(skilldamagetime1, enemies[1], true));
            }
            else if (enemies.Count >= 3)
            {
                for (int i = 0; i < 2 && i < enemies.Count; i++)
                {
                    StartCoroutine(WaitInstantiate(skilldamagetime1, enemies[i], true));
                }
            }
        }
        else //2ЧҙМ¬
        {
            // In form two, SP is spent even before the coroutine checks the target.
            StartCoroutine(WaitDamage(skilldamagetime2, enemyMove.closestTarget, true));
            enemysp.SP = 0;
        }
    }
    /// <summary>
    /// Runs when Enemy raises OnChangeForm. It switches to melee form two, with four seconds of
    /// protection while the fuhuo effect plays.
    /// </summary>
    public void ChangeForm()
    {
        enemy.HPbar.AnimateHPBar(1f, 5f);
        audioSource.clip = audioClips[5];
        audioSource.Play();
        //·г¶ЪёД±д

        shield1.SetActive(false);
        // Cancels any pending attack or skill from form one before the form switch.
        StopAllCoroutines();
        is2 = true;
        enemy.isinvincible = true;
        enemy.GetControlled(CONTROLTYPE.ZIFU, 4f);
        enemy.isUntargetable = true;
        enemy.isunblockable = true;
        // DEFADNUM is zeroed and then raised by 1000, so it ends at exactly 1000 whatever it was
        // before.
        enemyBUFF.DEFAD = 0f;
        enemyBUFF.DEFADNUM = 0;
        enemyBUFF.MRADNUM -= 50f;

        enemyBUFF.ATKADNUM += 700;
        enemyBUFF.DEFADNUM += 1000;
        enemyBUFF.MOVESPEEDADNUM += 0.15f;
        enemy.BASEATDS = 0.4f;
        // The 8s lockout is cut short. WaitChangeForm sets attackTimer to 0 after 4 seconds.
        attackTimer = 8f;
        // Each change lowers BASEATI by 1.5, which also changes every currentATI / BASEATI ratio
        // used in the coroutines.
        enemy.BASEATI -= 1.5f;
        enemy.isFar = false;
        enemysp.SP = 0;

        //++у CDЦР

        enemy.isxuanyunkangkangxing = true;
        enemy.isdongjiekangxing = true;
        StartCoroutine(WaitChangeForm());

    }
    /// <summary>
    /// After the 4-second delay, ends the protection and resistances set in ChangeForm, shows
    /// shield2, and allows an immediate attack.
    /// </summary>
    IEnumerator WaitChangeForm()
    {
        fuhuo.SetActive(true);
        yield return new WaitForSeconds(4f);
        shield2.SetActive(true);
        enemy.isUntargetable = false;
        enemy.isunblockable = false;
        enemy.isinvincible = false;
        enemy.isdongjiekangxing = false;
        enemy.isxuanyunkangkangxing = false;
        attackTimer = 0f;
    }

    /// <summary>
    /// Pairs with the subscription made in Start.
    /// </summary>
    private void OnDisable()
    {
        enemy.OnChangeForm -= HandleChangeForm;
    }

    void HandleChangeForm()
    {
        ChangeForm();
    }
}
