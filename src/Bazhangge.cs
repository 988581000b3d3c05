/*
 * Gives one unit two attacks and a stacking damage buff. When a BlockUnit exists, Update uses
 * Attack2, a melee WaitDamage strike for twice currentATK. Otherwise Attack picks the best target
 * in range, and WaitInstantiate fires a Bullet from inspoint carrying this enemy, the target and
 * currentATK. HandleTakeDamage listens to the static Enemy.OnTakeDamage event, and each damage
 * event sourced by this enemy adds a talentcounter stack and raises enemyBUFF.ATKAD. Update
 * removes stacks once hits stop. Timers are shared by Update, both attack paths and EnemyAttack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class Bazhangge : MonoBehaviour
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
    /// Scratch list rebuilt on every ranged attack; after sorting, index 0 is the chosen target.
    /// </summary>
    public List<GameObject> enemies;
    public GameObject Bullet;
    public GameObject inspoint;

    

    /// <summary>
    /// atkeffectrate splits the ranged delay around aeffect; atkeffectrate2 splits the melee delay
    /// around daoguang.
    /// </summary>
    [Range(0f, 1f)]
    public float atkeffectrate;
    [Range(0f, 1f)]
    public float atkeffectrate2;

    public GameObject aeffect;

    public GameObject daoguang;


    public GameObject talenteffect;
    /// <summary>
    /// Stack count, capped at 15; each stack stands for 0.15 of ATKAD, so the buff tops out at
    /// 2.25.
    /// </summary>
    public int talentcounter = 0;

    /// <summary>
    /// minustimer measures time since the last hit by this enemy; minustimer2 paces decay steps
    /// once that passes 3.5 s.
    /// </summary>
    public float minustimer = 0f;
    public float minustimer2 = 0f;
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
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime  = enemyAttack.attackdamagetime;
        alive = true;
        if(enemy.faction == FACTION.BLUE){
            target = EnemyManager.Instance.RedEnemies;
        }
        if(enemy.faction == FACTION.RED){
            target = EnemyManager.Instance.BlueEnemies;
        }
        
        
    }

    void Update()
    {
        // After 3.5 s without a hit, one stack and 0.15 ATKAD are removed about every 0.5 s; e.g.
        // starting from minustimer2 at zero, 4 stacks drain roughly 5.5 s after the last hit.
        if(talentcounter > 0)
        {
            minustimer += Time.deltaTime;
            if(minustimer > 3.5f)
            {
                minustimer2 += Time.deltaTime;
                if(minustimer2 > 0.5f)
                {
                    minustimer2 = 0f;
                    talentcounter -= 1;
                    enemyBUFF.ATKAD -= 0.15f;
                }

            }
        }
        // talenteffect is shown whenever at least one stack remains.
        if(talentcounter > 0)
        {
            talenteffect.SetActive(true);
        }
        else
        {
            talenteffect.SetActive(false);
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }

        if (attackTimer > 0f && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if(attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        if (enemy.alive && 
            enemyMove.closestTarget != null && 
            enemyMove.closestTarget.GetComponent<Enemy>().alive &&
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f &&
            attackTimer <= 0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            


            if (enemy.iszhanli && enemyMove.BlockUnit != null) 
            {
                return;
            }
            // A BlockUnit switches to the melee Attack2, and the cooldown is set here; the ranged
            // Attack sets its own timers and can clear them again when no target qualifies.
            if(enemyMove.BlockUnit != null)
            {
                Attack2();
                attackTimer = enemy.currentATI;   
                atkmotivationtimer = atkmotivationtime;
            }
            else
            {
                Attack();
            }


        }
        if(attackTimer > 0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if(atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }

        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;



        if(!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }
    }
    
    /// <summary>
    /// Subscribing in Awake and unsubscribing in OnDestroy keeps the static event from calling into
    /// a destroyed component.
    /// </summary>
    void Awake()
    {
        Enemy.OnTakeDamage += HandleTakeDamage;
    }

    void OnDestroy()
    {
        Enemy.OnTakeDamage -= HandleTakeDamage;
    }

    /// <summary>
    /// Every damage event whose source is this enemy counts, whatever the target or damage type. A
    /// hit resets the decay delay even at the 15-stack cap, but only adds ATKAD below it.
    /// </summary>
    void HandleTakeDamage(Enemy target, Enemy source, DAMAGETYPE type, float damage)
    {
        if (source != null && source == enemy)
        {
            minustimer = 0f;
            if(talentcounter < 15)
            {
                talentcounter += 1;
                enemyBUFF.ATKAD += 0.15f;
            }
        }
    }

    /// <summary>
    /// 攻击总入口
    /// </summary>
    void Attack()
    {
        // Unlike Attack2, timers and animator.speed are set at once rather than after a 0.01 s
        // wait.
        enemyMove.SetClip();

        attackTimer = enemy.currentATI;
        
        atkmotivationtimer = atkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;


        // 重新筛选基于最新范围的目标，确保下一次主攻击有有效目标
        enemies.Clear();
        // Candidates come from all of enemyMove.target, not just closestTarget; each must exist,
        // lie within currentATDS plus 0.4, and be neither isUntargetable nor isYinni.
        foreach (GameObject target in enemyMove.target)
        {
            if (target != null && Vector3.Distance(target.transform.position, transform.position) <=  enemy.currentATDS + 0.4f && !target.GetComponent<Enemy>().isUntargetable && !target.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(target);
            }
        }

        // 若当前没有有效目标，跳过本次计时，防止攻击卡住
        if (enemies.Count == 0)
        {
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
            return;
        }
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Attack");
        audioSource3.Play();
        // Taunting enemies come first because true sorts above false in descending order, then
        // nearer ones; e.g. a taunting enemy at 2.0 beats a plain one at 1.0.
        enemies = enemies.Select(enemyGameObject => new { GameObject = enemyGameObject, 
                                                    EnemyComponent = enemyGameObject.GetComponent<Enemy>() })
            .OrderByDescending(x => x.EnemyComponent.isTaunt) // 优先嘲讽目标
            .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position)) // 再按照距离排序
            .Select(x => x.GameObject).ToList();

        // The target is fixed now; WaitInstantiate neither re-checks range nor picks again.
        attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));


    }
    private void Attack2()
    {

        animator.SetBool("IsMoving", false);
        audioSource.Play();

        enemyMove.SetClip();

        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.BlockUnit));

    }

    #region 实例化弹道
    private IEnumerator WaitInstantiate(float time, GameObject target)
    {
        // Each wait is scaled by currentATI / BASEATI as read at that moment; e.g.
        // attackdamagetime 1, atkeffectrate 0.3 and double currentATI give 0.6 s to aeffect, then
        // 1.4 s to the shot.
        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);
        aeffect.SetActive(true);

        yield return new WaitForSeconds(time * (1f - atkeffectrate) * enemy.currentATI / enemy.BASEATI);

        // iszhanli with a BlockUnit abandons the shot before mabitimes is checked, so no count is
        // spent.
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            yield break;
        }
        if(enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                // The bullet gets the target's position at firing time, raised by 0.3 on y and z,
                // plus the target's Enemy and the currentATK captured now.
                GameObject bulletInstance = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                bulletInstance.GetComponent<BazhangBullet>().enemy = enemy; 
                bulletInstance.GetComponent<BazhangBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
                bulletInstance.GetComponent<BazhangBullet>().targetenemy = target.GetComponent<Enemy>();
                bulletInstance.GetComponent<BazhangBullet>().atk = enemy.currentATK;
            }
            else
            {
                animator.SetTrigger("Xuanyun");
                attackTimer = 0f;
                atkmotivationtimer = 0f;
                enemyAttack.atkmotivationtimer = 0f;
                enemyAttack.attackTimer = 0f;
            }
        }
        // With mabitimes above zero no bullet is fired; TriggerShockEffect runs and one count is
        // spent.
        if(enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes -= 1;
            yield return null;
        }
    }
    #endregion
    #region 初始攻击锁定敌人实例化攻击
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        // Melee timing follows the same pattern as the ranged path but uses the Attack2 trigger
        // and atkeffectrate2, with daoguang spawning between the two waits.
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack2");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        



        yield return new WaitForSeconds(time * atkeffectrate2 * enemy.currentATI / enemy.BASEATI);

        InsDaoguang();

        yield return new WaitForSeconds(time * (1f - atkeffectrate2) * enemy.currentATI / enemy.BASEATI);

        

        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            
            if(enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectblue, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                // Melee hits deal twice currentATK as physical damage; e.g. currentATK 150 gives
                // 300.
                targetenemy.TakeDamage(enemy, enemy.currentATK * 2f, DAMAGETYPE.PHYSICAL);
                audioSource2.Play();
            }
            if(enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes -= 1;
                yield return null;
            }



            
        }
        else
        {
            // A null or dead target ends the swing with Xuanyun and zeroed timers, including
            // EnemyAttack's copies.
            animator.SetTrigger("Xuanyun");
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }
    private void InsDaoguang()
    {
        if (daoguang != null)
        {
            GameObject dgInstance = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            // Facing follows the sign of the spine's x scale and is applied only while
            // closestTarget exists.
            if (enemyMove.closestTarget != null)
            {
                if (spine.transform.localScale.x > 0)
                {
                    dgInstance.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    dgInstance.transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }
    }
    #endregion

}
