/*
 * Runs a ranged unit's attack loop on the Enemy, EnemyMove, EnemyAttack and EnemyBUFF components
 * fetched in Start. Each frame Update handles control states, checks whether closestTarget can be
 * attacked, and calls Attack, which sets the cooldown, ranks targets in range and starts
 * WaitInstantiate to spawn a YijiaBullet after the scaled damage delay. Fired bullets are counted
 * in attackTimes: at 2 the Jiefang animation is cued, and at 3 the next attack calls Jiefang,
 * which adds buffs and makes later bullets magic. Countdown timers are mirrored into EnemyAttack
 * each frame.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class Yijia : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;

    Coroutine attackcoroutine;
    /// <summary>
    /// Copied from EnemyAttack in Start; both are base-interval durations that are rescaled by
    /// currentATI / BASEATI when used.
    /// </summary>
    public float attackdamagetime, atkmotivationtime;
    public float attackTimer;//攻击计时器  
    public float atkmotivationtimer;


    public List<GameObject> enemies;



    /// <summary>
    /// Incremented only when a bullet actually spawns, so paralysed or target-lost attacks do not
    /// advance the Jiefang progression.
    /// </summary>
    public int attackTimes;
    public bool isJiefang;
    public GameObject inspoint;
    public GameObject Bullet;




    public GameObject jiefangeffect;

    public List<AudioClip> audios;
    public AudioSource audioSource;
    public AudioSource audioSource2;

    // Start is called before the first frame update
    void Start()
    {
        audioSource2.clip = audios[1];
        audioSource.clip = audios[0];

        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);


        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        // Lowers attack speed by 50 from the start; Jiefang adds 50 back, so this script's net
        // adjustment goes from -50 to 0.
        enemyBUFF.ATKSPDADNUM = -50;
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        alive = true;
        if (enemy.faction == FACTION.BLUE) { target = EnemyManager.Instance.RedEnemies; }
        if (enemy.faction == FACTION.RED) { target = EnemyManager.Instance.BlueEnemies; }
    }

    // Update is called once per frame
    void Update()
    {
        // While isxuanyun or isdongjie is set, any pending shot is cancelled and both countdowns
        // are zeroed every frame, so an attack can start as soon as the state clears.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        // If iszhanli is set with a blocker while the cooldown runs, the pending shot is dropped,
        // the cooldown cleared and the Xuanyun trigger played.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }


        // Attack gate: own grid cell is not an obstacle, closestTarget exists, is alive and
        // targetable, lies within currentATDS plus 0.4, the cooldown has expired, and neither
        // isxuanyun nor isdongjie is set.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive &&
                !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
                Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 &&
                !enemy.isxuanyun && !enemy.isdongjie)
        {
            // Returns from Update entirely, so the countdowns are not decremented or mirrored on
            // that frame.
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }

            // The progression is checked only when mabitimes is zero, matching WaitInstantiate,
            // where paralysed attacks fire nothing.
            if (enemy.mabitimes == 0)
            {

                if (attackTimes == 2)
                {

                    animator.SetBool("IsMoving", false);
                    animator.SetTrigger("Jiefang");
                }

                // Runs at most once, because isJiefang stays true and attackTimes only grows.
                if (attackTimes == 3 && !isJiefang)
                {

                    Jiefang();

                }

            }

            Attack();

        }


        if (attackTimer > 0) attackTimer -= Time.deltaTime;
        if (atkmotivationtimer > 0) atkmotivationtimer -= Time.deltaTime;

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

    void Attack()
    {
        // The attack made while attackTimes is 3 uses the unscaled BASEATI for both timers and
        // normal animator speed.
        if (attackTimes == 3)
        {
            attackTimer = enemy.BASEATI;//计算最终攻击时间
            atkmotivationtimer = enemy.BASEATI;

            animator.speed = 1;
        }
        else
        {
            // Example: BASEATI 1 and currentATI 2 give a 2 second cooldown, twice
            // atkmotivationtime for the motivation timer, and animator speed 0.5.
            attackTimer = enemy.currentATI;//计算最终攻击时间
            atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;

            animator.speed = enemy.BASEATI / enemy.currentATI;
        }

        enemyMove.SetClip();

        enemies.Clear();
        foreach (var target in enemyMove.target)
        {

            if (target == null) continue;

            if (Vector3.Distance(target.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !target.GetComponent<Enemy>().isUntargetable && !target.GetComponent<Enemy>().isYinni)
                enemies.Add(target);
        }

        // Nothing valid in range: timers and their EnemyAttack copies reset so Update can retry
        // next frame.
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;

            return;
        }

        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Attack");


        // Ranking: units whose BlockUnit is this object first, then isTaunt units, then nearest;
        // entries without Enemy are dropped, and enemies[0] is the target.
        enemies = enemies.Select(enemyGameObject => new { GameObject = enemyGameObject, EnemyComponent = enemyGameObject.GetComponent<Enemy>(), EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() })
                 .Where(x => x.EnemyComponent != null)
                 .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject)
                 .ThenByDescending(x => x.EnemyComponent.isTaunt)
                 .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
                 .Select(x => x.GameObject)
                 .ToList();
        if (attackTimes == 3)
        {
            // This attack releases its bullet at 0.666 of the usual damage delay, before the
            // currentATI scaling.
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime * 0.666f, enemies[0]));
        }

        else if (attackTimes < 3)
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        else
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
    }

    IEnumerator WaitInstantiate(float time, GameObject target)
    {
        // Scaled like the animator speed set in Attack, so the spawn keeps its point in the
        // stretched animation.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        // Becoming iszhanli with a blocker during the wait cancels the shot and clears the
        // cooldown.
        if (enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            yield break;
        }

        if (enemy.mabitimes == 0)
        {
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                GameObject YBullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                audioSource.Play();

                attackTimes++;

                // The two branches differ only in isMagic, which is true once Jiefang has run.
                if (isJiefang)
                {
                    YBullet.GetComponent<YijiaBullet>().enemy = enemy;
                    // Aims at the target's position at spawn time, offset by 0.3 in y and z.
                    YBullet.GetComponent<YijiaBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
                    YBullet.GetComponent<YijiaBullet>().targetenemy = target.GetComponent<Enemy>();
                    YBullet.GetComponent<YijiaBullet>().atk = enemy.currentATK;
                    YBullet.GetComponent<YijiaBullet>().isMagic = true;
                }
                else
                {
                    YBullet.GetComponent<YijiaBullet>().enemy = enemy;
                    YBullet.GetComponent<YijiaBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
                    YBullet.GetComponent<YijiaBullet>().targetenemy = target.GetComponent<Enemy>();
                    YBullet.GetComponent<YijiaBullet>().atk = enemy.currentATK;
                    YBullet.GetComponent<YijiaBullet>().isMagic = false;
                }


            }
            else
            {
                // Target destroyed or dead during the wait: timers reset so a new attack can start
                // at once.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }

        // Paralysis spends this attack on TriggerShockEffect and consumes one mabitimes count
        // instead of firing.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes -= 1;//结算麻痹伤害

            yield return null;
        }

    }

    /// <summary>
    /// The added attack speed and ATKAD stay on EnemyBUFF; nothing in this class removes them.
    /// </summary>
    public void Jiefang()
    {
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Jiefang");

        jiefangeffect.SetActive(true);
        audioSource2.Play();
        enemyBUFF.ATKSPDADNUM += 50;
        enemyBUFF.ATKAD += 0.5f;

        isJiefang = true;
    }

}
