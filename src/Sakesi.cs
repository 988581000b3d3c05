/*
 * Drives a melee unit that also has an SP-driven burst, added at Start as an EnemySP component set
 * to AUTO with SP 10 and MaxSP 20. Update gates and times ordinary swings: Attack starts
 * WaitDamage, which splits the scaled wind-up by atkeffectrate between the daoguang effect and the
 * hit. When SP reaches zero, Skill refills SP, blocks swings with long timers and starts
 * WaitInstantiate, which after skillinstime spawns four SakesiBullet objects heading +z, -z, +x
 * and -x. All countdowns are copied into EnemyAttack each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;

public class Sakesi : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;

    public List<GameObject> target;
    public bool alive = true;

    private Coroutine attackcoroutine = null;

    public float attackdamagetime;//攻击多久后出现伤害
    public float atkmotivationtime;//攻击发力倒计时(秒)

    public float attackTimer;    //攻击间隔计时器
    public float atkmotivationtimer;    //攻击发力倒计时器

    public List<GameObject> enemies;

    public GameObject Bullet;

    public GameObject inspoint;

    /// <summary>
    /// Range only bounds the inspector slider; WaitDamage uses atkeffectrate as the share of the
    /// wind-up before daoguang appears and 1 - atkeffectrate as the share after it.
    /// </summary>
    [Range(0f, 1f)]
    public float atkeffectrate;

    public GameObject daoguang;

    public GameObject skilleffect;
    /// <summary>
    /// Seconds from Skill to the bullets; WaitInstantiate waits skillinstime - 0.5, fires the Skill
    /// trigger, then waits the last 0.5 s.
    /// </summary>
    public float skillinstime;

    public EnemySP enemysp;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    // Start is called before the first frame update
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
        // SP starts at 10 of MaxSP 20; Update calls Skill once SP falls to zero or below.
        enemysp = gameObject.AddComponent<EnemySP>();
        enemysp.sptype = SPtype.AUTO;
        enemysp.SP = 10;
        enemysp.MaxSP = 20;
    }

    // Update is called once per frame
    void Update()
    {
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Also ends a pending WaitInstantiate; since Skill already refilled SP, those bullets
            // are skipped until SP runs down again.
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }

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
        // A swing starts only when the unit is alive and off a PathFinder obstacle cell, and the
        // closest target is alive, targetable and within currentATDS + 0.4, with attackTimer run
        // out.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable
             && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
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
            // atkmotivationtimer starts unscaled here; WaitDamage rescales it 0.01 s later.
            atkmotivationtimer = atkmotivationtime;
        }

        if (attackTimer > 0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }
        // While Skill is held back by isxuanyun, isdongjie or death, SP stays at or below zero and
        // Skill is retried every frame.
        if(enemysp.SP <= 0)
        {
            Skill();
        }

        enemyAttack.attackTimer = attackTimer;//将攻击的计时器传给EnemyAttack.cs中的变量attackTimer
        enemyAttack.atkmotivationtimer = atkmotivationtimer;//发力计时传给atkmotivationtimer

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
    private void Skill()
    {
        if(enemy.isxuanyun || enemy.isdongjie || !enemy.alive)
        {
            return;
        }
        animator.SetBool("IsMoving", false);//播放动画
        animator.SetTrigger("Skill");
        // 7.2 and 7 s keep Update from starting swings while the burst plays; WaitInstantiate
        // lowers both to 2.2 once the bullets are out.
        attackTimer = 7.2f;
        atkmotivationtimer = 7;
        // Refilling SP first stops Update from calling Skill again on the next frame.
        enemysp.SP = enemysp.MaxSP;
        skilleffect.SetActive(true);
        StartCoroutine(WaitInstantiate(skillinstime));
    }
    private void Attack()
    {
        animator.SetBool("IsMoving", false);//播放动画
        audioSource.Play();
        //播放动画
        enemyMove.SetClip();

        //给目标扣血，设置攻击计时与攻击动画
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));//攻击到动作一半给目标扣血
    }
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");//播放动画
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time*atkeffectrate * enemy.currentATI / enemy.BASEATI);
        InsDaoguang();
        // The two waits add up to time * currentATI / BASEATI whatever atkeffectrate is; time 0.8,
        // rate 0.25 and ratio 1 put daoguang at 0.2 s and the hit at 0.8 s after the 0.01 s delay.
        yield return new WaitForSeconds(time*(1-atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli)
            {
                if (enemyMove.BlockUnit != null)
                {
                    attackTimer = 0;
                    // The hit is cancelled; no damage applies when blocked.
                    yield break;
                }
            }
            Enemy e = target.GetComponent<Enemy>();
            // While mabitimes is above zero, a landed hit deals no damage; it triggers the shock
            // effect and uses up one count instead.
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                e.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            // A target that died or vanished during the wind-up zeroes all timers, so a new swing
            // can start on the next frame.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0f;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }

    IEnumerator WaitInstantiate(float time)
    {
        audioSource2.Play();
        yield return new WaitForSeconds(time-0.5f);
        animator.SetTrigger("Skill");
        yield return new WaitForSeconds(0.5f);
        // Each bullet starts 0.5 from inspoint along its own Dir, one per axis direction in the
        // x-z plane.
        Vector3 Dir = new Vector3(0, 0, 1);
        Vector3 Dir2 = new Vector3(0, 0, -1);
        Vector3 Dir3 = new Vector3(1, 0, 0);
        Vector3 Dir4 = new Vector3(-1, 0, 0);
        GameObject bullet = Instantiate(Bullet, inspoint.transform.position+new Vector3(0,0,0.5f), Quaternion.identity);
        GameObject bullet2 = Instantiate(Bullet, inspoint.transform.position + new Vector3(0, 0, -0.5f), Quaternion.identity);
        GameObject bullet3 = Instantiate(Bullet, inspoint.transform.position + new Vector3(0.5f, 0, 0), Quaternion.identity);
        GameObject bullet4 = Instantiate(Bullet, inspoint.transform.position + new Vector3(-0.5f, 0, 0), Quaternion.identity);
        bullet.GetComponent<SakesiBullet>().Dir = Dir;
        bullet2.GetComponent<SakesiBullet>().Dir = Dir2;
        bullet3.GetComponent<SakesiBullet>().Dir = Dir3;
        bullet4.GetComponent<SakesiBullet>().Dir = Dir4;

        bullet.GetComponent<SakesiBullet>().enemy = enemy;
        bullet2.GetComponent<SakesiBullet>().enemy = enemy;
        bullet3.GetComponent<SakesiBullet>().enemy = enemy;
        bullet4.GetComponent<SakesiBullet>().enemy = enemy;
        attackTimer = 2.2f;
        atkmotivationtimer = 2.2f;
        // SP is set 2.2 above MaxSP, so 22.2 when MaxSP is 20.
        enemysp.SP = enemysp.MaxSP + 2.2f;
    }
    private void InsDaoguang()
    {
        // Here daoguang may be left empty; with no closestTarget, the spawned effect keeps the
        // prefab's scale.
        if (daoguang != null)
        {
            GameObject dg = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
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
    }

}
