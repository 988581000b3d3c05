/*
 * Runs a melee unit that, on Start, gains 70 MRADNUM and spawns one huoyouyingren unit of its own
 * faction at that faction's edge. Each frame it checks whether any same-faction unit with
 * Huoyouyingren is within 1.7. CheckYingren rebuilds that list and CheckRange then sets iseffect
 * from it. While iseffect holds, jiangongsu is shown, and opposing units within 1.4 that lack a
 * HuoyouweiduiBUFF get one pointing back here. The attack loop matches the other unit scripts:
 * Update checks target state, range and the timer, and WaitDamage scales timing by currentATI over
 * BASEATI and deals physical damage at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Huoyouheti : MonoBehaviour
{
    //组件
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;

    public List<GameObject> target;
    public bool alive;

    // 攻击相关
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer = 0f;
    public float atkmotivationtimer = 0f;

    //技能相关
    public GameObject jiangongsu;
    public GameObject Zheshe;
    /// <summary>
    /// Set true in Start and never cleared here, so Zheshe stays active from the first frame on.
    /// </summary>
    public bool isZheshe;
    /// <summary>
    /// Rebuilt from scratch each frame by CheckYingren, so it holds only units now in this
    /// faction's list.
    /// </summary>
    public List<GameObject> yingrens;
    public bool iseffect;

    //生成影仁
    public GameObject huoyouyingren;

    void Start()
    {
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        alive = true;

        //targetlist
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }
        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }

        //技能
        isZheshe = true;
        enemyBUFF.MRADNUM += 70f;

        //生成影仁
        if (enemy.faction == FACTION.BLUE)
        {
            // Blue spawns at x 12.5 and red at x 0.5. z is an integer lane 0 to 8 from
            // Random.Range(0, 9), and up to ±0.5 jitter is added on x and z, so lane 4 gives z
            // between 3.5 and 4.5.
            GameObject yingren = Instantiate(huoyouyingren, new Vector3(12.5f, 0.1f, Random.Range(0, 9))+new Vector3(Random.Range(-0.5f, 0.5f), 0f, Random.Range(-0.5f, 0.5f)), Quaternion.identity);
            yingren.GetComponent<Enemy>().faction = FACTION.BLUE;
            // Registering with the manager puts the spawned unit into the faction list that
            // CheckYingren scans.
            EnemyManager.Instance.AddEnemy(yingren, FACTION.BLUE);
        }
        else
        {
            GameObject yingren = Instantiate(huoyouyingren, new Vector3(0.5f, 0.1f, Random.Range(0, 9))+new Vector3(Random.Range(-0.5f, 0.5f), 0f, Random.Range(-0.5f, 0.5f)), Quaternion.identity);
            yingren.GetComponent<Enemy>().faction = FACTION.RED;
            EnemyManager.Instance.AddEnemy(yingren, FACTION.RED);
        }
    }


    void Update()
    {
        if (isZheshe)
        {
            Zheshe.SetActive(true);
        }

        // CheckYingren must run before CheckRange, which reads the list it fills.
        CheckYingren();
        CheckRange();
        if (iseffect)
        {
            jiangongsu.SetActive(true);
            if (enemy.faction == FACTION.RED)
            {
                foreach (var a in EnemyManager.Instance.BlueEnemies)
                {
                    // The null check gives each opposing unit at most one HuoyouweiduiBUFF; a unit
                    // that already has one keeps its existing closetweidui even when it is nearer
                    // this unit.
                    if (Vector3.Distance(a.transform.position, gameObject.transform.position) <= 1.4f && a.GetComponent<HuoyouweiduiBUFF>() == null)
                    {
                        a.AddComponent<HuoyouweiduiBUFF>();
                        a.GetComponent<HuoyouweiduiBUFF>().closetweidui = gameObject;
                    }
                }
            }
            else
            {
                foreach (var a in EnemyManager.Instance.RedEnemies)
                {
                    if (Vector3.Distance(a.transform.position, gameObject.transform.position) <= 1.4f && a.GetComponent<HuoyouweiduiBUFF>() == null)
                    {
                        a.AddComponent<HuoyouweiduiBUFF>();
                        a.GetComponent<HuoyouweiduiBUFF>().closetweidui = gameObject;
                    }
                }
            }
            

        }
        else
        {
            jiangongsu.SetActive(false);
        }


        //检查硬直
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }
        // With iszhanli set and a blocker, the pending timer is cleared and Xuanyun plays, but a
        // running WaitDamage is not stopped; it checks the same condition before dealing damage.
        if (attackTimer > 0 && enemy.iszhanli == true && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            animator.SetTrigger("Xuanyun");
        }
        // 攻击
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returning skips the timer countdown and the EnemyAttack sync for this frame.
            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;   
        }

        // 更新攻击计时器
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }
        //更新激励计时器
        if (atkmotivationtimer > 0)
        {
            atkmotivationtimer -= Time.deltaTime;
        }

        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        // 检查是否死亡
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        //检查是否眩晕
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }
    }

    // 具体攻击
    void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));

    }

    //增加动画资源不符时加速和减速
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // With atkmotivationtime 1, currentATI 1.5 and BASEATI 1, the motivation timer becomes
        // 1.5, the animator runs at about 0.67 speed and the wait below is 1.5 times time.
        atkmotivationtimer = (atkmotivationtime * enemy.currentATI) / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds((time) * enemy.currentATI / enemy.BASEATI);


        //检查目标是否存活
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli == true && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // The swing is cancelled and no damage is dealt.
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
            }
            // A positive mabitimes plays Xuanyun and uses one charge in place of the hit, so each
            // charge cancels one swing's damage.
            if (enemy.mabitimes > 0)
            {
                animator.SetTrigger("Xuanyun");
                enemy.mabitimes--;
                yield return null;
            }
        }
        else
        {
            //如果主动判断发现失效，则添加硬直并重置激励计时器
            animator.SetTrigger("Xuanyun");
            // Zeroing the local timers and the EnemyAttack copies lets a new attack start on the
            // next frame.
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }

    private void CheckYingren()
    {
        yingrens.Clear();
        if (enemy.faction == FACTION.RED)
        {
            foreach (var a in EnemyManager.Instance.RedEnemies)
            {
                if (a.GetComponent<Huoyouyingren>() != null)
                {
                    yingrens.Add(a);
                }
            }
        }
        else
        {
            foreach (var a in EnemyManager.Instance.BlueEnemies)
            {
                if (a.GetComponent<Huoyouyingren>() != null)
                {
                    yingrens.Add(a);
                }
            }
        }
    }

    private void CheckRange()
    {
        // iseffect is recomputed from false every frame, so it drops as soon as no listed unit is
        // within 1.7.
        iseffect = false;
        if (yingrens.Count > 0)
        {
            foreach (var a in yingrens)
            {
                {
                    if (Vector3.Distance(a.transform.position, gameObject.transform.position) <= 1.7f)
                    {
                        iseffect = true;
                    }
                }
            }
        }
    }
}
