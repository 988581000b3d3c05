/*
 * Drives a boss unit on top of the Enemy, EnemyBUFF, EnemyAttack and EnemyMove components that sit
 * on the same object. Each frame, Update runs a repeating charge through Skill, decides whether a
 * melee swing may start, and copies its countdowns into EnemyAttack. Attack starts WaitDamage,
 * which times the animation, the daoguang effect and the hit. Talent applies once when HP first
 * falls to half. When Enemy raises OnChangeForm, ChangeForm and WaitChangeForm run a timed
 * sequence that resets HP to half and holds protective flags until InvincibleTime has passed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.UI;

public class Reid : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;

    public List<GameObject> target;
    public bool alive = true;

    /// <summary>
    /// Handle of the latest WaitDamage run, kept so Update can stop just that swing when the boss
    /// becomes blocked.
    /// </summary>
    private Coroutine attackcoroutine = null;
    public float attackdamagetime;//攻击多久后出现伤害
    public float atkmotivationtime;//攻击发力倒计时(秒)

    public float attackTimer;    //攻击间隔计时器
    public float atkmotivationtimer;    //攻击发力倒计时器

    public bool isTalentEffected = false;
    public GameObject effect;

    /// <summary>
    /// skilltimer and skillduration drive the charge cycle in Update; both start at 0, so Skill
    /// fires on the first frame the boss is free to act.
    /// </summary>
    public float skilltimer = 0;
    public float skillduration = 0;
    public bool is2 = false;

    public float InvincibleTime;

    public GameObject invincibleeffect;

    public GameObject daoguang;

    public GameObject chongci;

    public GameObject revive;

    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3;

    /// <summary>
    /// Read by index: 0 swing, 1 hit, 2 and 3 during WaitChangeForm, 4 charge, so the list needs at
    /// least five clips.
    /// </summary>
    public List<AudioClip> audioClips;

    // Start is called before the first frame update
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
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        alive = true;

        // If faction is neither BLUE nor RED, target keeps whatever the inspector gave it.
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }
        // Start runs once per component, so this 100 is added to EnemyBUFF a single time.
        enemyBUFF.ATKSPDADNUM += 100f;
        // Subscribed only here in Start, which Unity runs once per component, and removed again in
        // OnDisable.
        enemy.OnChangeForm += HandleChangeForm;

    }

    // Update is called once per frame
    void Update()
    {
        // skilltimer counts down once the charge is over, so the charge comes back 5 s after it
        // ends.
        if(skilltimer <= 0)
        {
            // If Skill returns early because isxuanyun or isdongjie is set, skilltimer stays at or
            // below zero and the charge is retried every frame until both clear.
            Skill();
        }
        if(skillduration >= 0)
        {
            skillduration -= Time.deltaTime;
            if(skillduration <= 0)
            {
                // Once skillduration is negative this block is skipped, and the else branch counts
                // skilltimer down from 5.
                skilltimer = 5;
                animator.SetBool("Skill", false);
                chongci.SetActive(false);
            }
        }
        else if (skilltimer > 0)
        {
            skilltimer -= Time.deltaTime;
        }

        if (enemy.isxuanyun||enemy.isdongjie)
        {
            // Ends every coroutine this component started, pending WaitDamage hits included, and
            // zeroes both timers so a swing can begin as soon as the state clears.
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }

        // A swing under way is cancelled when iszhanli is set and EnemyMove reports a BlockUnit:
        // the timer resets and the pending WaitDamage stops before its hit.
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
        // A swing starts only when the boss is alive and not on a PathFinder obstacle cell, and
        // the closest target is alive, targetable and within currentATDS + 0.4, with attackTimer
        // run out; closestTarget must carry an Enemy component.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable
             && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli)
            {
                if(enemyMove.BlockUnit != null)
                {
                    // Returning here skips the rest of Update for this frame, including the timer
                    // countdown, the EnemyAttack sync, the Talent check and the death check.
                    return;
                }
            }
            Attack();
            attackTimer = enemy.currentATI;
            // Motivation time scales with the interval: atkmotivationtime 0.5, currentATI 2 and
            // BASEATI 1 give 1.0 s. WaitDamage sets the same two values again 0.01 s later.
            atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI; ;
        }

        if (attackTimer > 0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }

        enemyAttack.attackTimer = attackTimer;//将攻击的计时器传给EnemyAttack.cs中的变量attackTimer
        enemyAttack.atkmotivationtimer = atkmotivationtimer;//发力计时传给atkmotivationtimer

        // Fires once, at or below half of BASEHP (500 of 1000). After ChangeForm sets currentHP to
        // exactly half, this check passes on the next frame if Talent has not run yet.
        if (enemy.currentHP <= enemy.BASEHP * 0.5f && !isTalentEffected)
        {
            Talent();
            isTalentEffected = true;
            effect.SetActive(true);
        }


        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            // Within this class, only WaitDamage sets animator speed back, at the next swing.
            animator.speed = 0;
        }

    }
    private void Skill()
    {
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            return;
        }
        chongci.SetActive(true);
        audioSource2.clip = audioClips[4];
        audioSource2.Play();
        // The value 100 keeps Update from calling Skill again while the 4.5 s charge runs, since
        // skilltimer only counts down after skillduration goes negative.
        skilltimer = 100f;
        animator.SetBool("Skill", true);
        skillduration = 4.5f;
        enemyBUFF.AddBUFF(2, 4.5f, BUFFTYPE.MOVESPEEDAD);
    }
    private void Attack()
    {
        audioSource3.clip = audioClips[0];
        audioSource3.Play();
        //播放动画
        animator.SetBool("IsMoving", false);//播放动画
        enemyMove.SetClip();

        //给目标扣血，设置攻击计时与攻击动画
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));//攻击到动作一半给目标扣血
    }

    private void InsDaoguang()
    {
        GameObject dg = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
        // Mirrors the effect on x to match the spine's facing; with no closestTarget, the prefab's
        // own scale is kept.
        if (enemyMove.closestTarget != null)
        {
            if (spine.transform.localScale.x > 0)
            {
                dg.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            else
            {
                dg.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
        }
    }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");//播放动画
        // The inverse ratio: BASEATI 1 over currentATI 2 gives 0.5, so the swing animation
        // stretches over the longer interval.
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // The hit lands time * currentATI / BASEATI after the 0.01 s delay, with daoguang 0.1 s
        // earlier; for time 0.6 and a ratio of 2, this waits 1.1 s and then 0.1 s.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI - 0.1f);
        InsDaoguang();
        yield return new WaitForSeconds(0.1f);
        if(target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli)
            {
                if (enemyMove.BlockUnit != null)
                {
                    attackTimer = 0;
                    // The coroutine ends here, so a blocked boss deals no hit.
                    yield break;
                }
            }
            Enemy e = target.GetComponent<Enemy>();
            // While mabitimes is above zero, a landed hit deals no damage; it triggers the shock
            // effect and uses up one count instead.
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectfire, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                e.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                audioSource.clip = audioClips[1];
                audioSource.Play();
            }
            if (enemy.mabitimes> 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }
        }
        else
        {
            // A target that died or vanished during the wind-up resets both the local and the
            // EnemyAttack timers, so a new swing can start on the next frame.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0f;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }
    private void Talent()
    {
        enemyBUFF.ATKAD += 2.8f;

        enemy.physicalDecrease -= 0.6f;
        enemy.magicDecrease -= 0.6f;
    }

    public void ChangeForm()
    {
        // Stops pending swings and sets both timers to 99, so Update cannot start a swing before
        // WaitChangeForm lowers them to 0.5 about 5 s later.
        enemy.HPbar.AnimateHPBar(0.5f, 5);
        StopAllCoroutines();
        enemy.isUndead = true;
        attackTimer = 99f;
        atkmotivationtimer = 99f;
        animator.SetTrigger("Die");

        // HP goes to half of BASEHP and the DEF buff values are zeroed; the flags set below stay
        // on until WaitChangeForm clears them.
        enemy.currentHP = enemy.BASEHP * 0.5f;
        enemyBUFF.DEFADNUM = 0;
        enemyBUFF.DEFAD = 0;
        enemy.isunblockable = true;

        is2 = true;
        enemy.isinvincible = true;
        enemy.GetControlled(CONTROLTYPE.ZIFU, 5);
        enemy.isUntargetable = true;
        enemy.isxuanyunkangkangxing = true;
        enemy.isdongjiekangxing = true;
        StartCoroutine(WaitChangeForm());
    }
    IEnumerator WaitChangeForm()
    {
        audioSource2.clip = audioClips[2];
        audioSource2.Play();
        revive.SetActive(true);
        // The two waits total 3.74 + 1.26 = 5.0 s, the same 5 passed to AnimateHPBar and
        // GetControlled.
        yield return new WaitForSeconds(3.74f);
        animator.SetTrigger("Die");
            yield return new WaitForSeconds(1.26f);
        audioSource2.clip = audioClips[3];
        audioSource2.Play();
        // Restarts the charge at once, provided isxuanyun and isdongjie are both clear.
        Skill();
        enemy.isunblockable = false;
        enemy.isUndead = false;
        attackTimer = 0.5f;
        atkmotivationtimer = 0.5f;
        enemy.currentHP = enemy.BASEHP * 0.5f;

        invincibleeffect.SetActive(true);
        // The flags cleared below stay set for InvincibleTime more seconds, so the whole sequence
        // lasts 5 s plus InvincibleTime.
        yield return new WaitForSeconds(InvincibleTime);
        invincibleeffect.SetActive(false);

        enemy.isinvincible = false;
        enemy.isxuanyunkangkangxing = false;
        enemy.isdongjiekangxing = false;
        enemy.isUntargetable = false;
    }
    private void OnDisable()
    {
        enemy.OnChangeForm -= HandleChangeForm;
    }

    private void HandleChangeForm()
    {
        ChangeForm();
    }
}
