/*
 * Runs a ranged unit that loses 200 current HP per second while firing YijiaBullet projectiles.
 * Update handles control states, drains HP and, when closestTarget can be attacked, calls Attack.
 * Attack sets the cooldown, ranks targets in range and starts WaitInstantiate. After the scaled
 * damage delay, that coroutine spawns a bullet at inspoint or spends the attack on paralysis.
 * Countdown timers are mirrored into EnemyAttack every frame.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UIElements;
using static UnityEngine.GraphicsBuffer;

public class Zhigushou : MonoBehaviour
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
    public float attackdamagetime, atkmotivationtime;
    public float attackTimer;//攻击计时器  
    public float atkmotivationtimer;


    /// <summary>
    /// Reused on each Attack: cleared, refilled with in-range candidates, then replaced by the
    /// ranked list.
    /// </summary>
    public List<GameObject> enemies;



    public GameObject Bullet;
    public GameObject inspoint;





    /// <summary>
    /// Passed to each spawned bullet rather than played here.
    /// </summary>
    public AudioClip audioClip;
    public AudioSource audioSource;


    // Start is called before the first frame update
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);

        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        alive = true;
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        if (enemy.faction == FACTION.BLUE) { target = EnemyManager.Instance.RedEnemies; }
        if (enemy.faction == FACTION.RED) { target = EnemyManager.Instance.BlueEnemies; }
    }

    // Update is called once per frame
    void Update()
    {
        // Stun or freeze cancels any pending shot and zeroes both countdowns every frame.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }


        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive &&
                !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
                Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 &&
                !enemy.isxuanyun && !enemy.isdongjie)
        {
            // iszhanli with a blocker only skips the attack here; the block above handles the
            // timers.
            if (!(enemy.iszhanli && enemyMove.BlockUnit != null))
            {
                Attack();
            }

        }


        if (attackTimer > 0) attackTimer -= Time.deltaTime;
        if (atkmotivationtimer > 0) atkmotivationtimer -= Time.deltaTime;

        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;





        // Drains HP every frame regardless of state; at 60 frames per second each frame removes
        // about 3.3.
        enemy.currentHP -= Time.deltaTime * 200;

        // The local alive flag limits death cleanup to the first frame on which enemy.alive is
        // false.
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
        enemyMove.SetClip();
        // The cooldown is set before the target search, so an empty search must reset it below.
        attackTimer = enemy.currentATI;//计算最终攻击时间
        // Set to atkmotivationtime plus 0.01 and, unlike the cooldown, not scaled by currentATI.
        atkmotivationtimer = atkmotivationtime + 0.01f;

        // Example: BASEATI 1 and currentATI 0.5 give speed 2, and the WaitInstantiate delay
        // halves.
        animator.speed = enemy.BASEATI / enemy.currentATI;

        enemies.Clear();
        foreach (var target in enemyMove.target)
        {

            if (target == null) continue;

            // Candidates lie within currentATDS plus 0.4, inclusive, and are neither
            // isUntargetable nor isYinni.
            if (Vector3.Distance(target.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !target.GetComponent<Enemy>().isUntargetable && !target.GetComponent<Enemy>().isYinni)
                enemies.Add(target);
        }

        // Nothing in range: timers and their EnemyAttack copies reset so Update may retry next
        // frame.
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
        audioSource.Play();


        // Ranking: units blocked by this object first, then isTaunt units, then nearest; entries
        // lacking Enemy are dropped.
        enemies = enemies.Select(enemyGameObject => new { GameObject = enemyGameObject, EnemyComponent = enemyGameObject.GetComponent<Enemy>(), EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>() })
                 .Where(x => x.EnemyComponent != null)
                 .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject)
                 .ThenByDescending(x => x.EnemyComponent.isTaunt)
                 .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
                 .Select(x => x.GameObject)
                 .ToList();
        // Either count fires a single bullet at the top-ranked target.
        if (enemies.Count == 1)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));

        }

        else if (enemies.Count >= 2)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
    }

    IEnumerator WaitInstantiate(float time, GameObject target)
    {
        // Scaled by currentATI / BASEATI to match the animator speed set in Attack.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);

        // iszhanli with a blocker during the wait cancels the shot and clears the cooldown.
        if(enemy.iszhanli && enemyMove.BlockUnit != null) 
        {
            attackTimer = 0;
            yield break;
        }

        if (enemy.mabitimes == 0)
        {
            // Target gone or dead: the else branch plays Xuanyun and resets timers so a new attack
            // can start.
            if (target != null && target.GetComponent<Enemy>().alive)
            {
                GameObject YBullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);

                YBullet.GetComponent<YijiaBullet>().enemy = enemy;
                YBullet.GetComponent<YijiaBullet>().targetenemy = target.GetComponent<Enemy>();
                // Aims at the target's spawn-time position offset by 0.3 in y and z.
                YBullet.GetComponent<YijiaBullet>().target = target.transform.position + new Vector3(0f, 0.3f, 0.3f);
                YBullet.GetComponent<YijiaBullet>().atk = enemy.currentATK;
                YBullet.GetComponent<YijiaBullet>().audioClip = audioClip;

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

        // Paralysis spends the attack: shock effect and one mabitimes count, no bullet.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes -= 1;//结算麻痹伤害

            yield return null;
        }

    }

}
