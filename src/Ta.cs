/*
 * Drives a ranged attacker that fires up to two TaBullet shots per attack cycle at units within
 * its attack range. Update lets an attack start only when EnemyMove's closest target qualifies,
 * then Attack ranks the in-range units and starts one delayed WaitInstantiate coroutine for each
 * chosen target. Every frame both timers count down and are copied onto EnemyAttack. The coroutine
 * handles are stored so that a blocked iszhanli state can cancel shots that are still pending.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Ta : MonoBehaviour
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
    /// Holds up to two pending shot coroutines, one per target slot, so Update can stop each one
    /// separately.
    /// </summary>
    Coroutine[] attackcoroutines = new Coroutine[2];
    public float attackdamagetime;
    public float atkmotivationtime;

    public float attackTimer;
    public float atkmotivationtimer;

    public GameObject aeffect;

    public List<GameObject> enemies;

    public GameObject Bullet;
    public GameObject inspoint;


    // Start is called before the first frame update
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

        // A faction other than BLUE or RED leaves target unassigned.
        if (enemy.faction == FACTION.BLUE)
        {
            target = EnemyManager.Instance.RedEnemies;
        }

        if (enemy.faction == FACTION.RED)
        {
            target = EnemyManager.Instance.BlueEnemies;
        }



    }

    // Update is called once per frame
    void Update()
    {
        // While isxuanyun or isdongjie is set, every pending shot is cancelled and both timers
        // drop to zero, so an attack can start as soon as the flags clear.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        // When iszhanli is set and a BlockUnit exists partway through a cycle, the cycle is cut
        // short: both stored shots are stopped and the "Xuanyun" trigger fires.
        if (attackTimer >0 && enemy.iszhanli && enemyMove.BlockUnit != null)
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



        // The range test adds 0.4 to currentATDS, the same margin Attack uses when it collects
        // targets.
        if(enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS+0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // Returning here also skips the countdowns, the EnemyAttack sync and the death
                // check for this frame.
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

        // The local alive flag makes this cleanup run only once, on the first frame that
        // enemy.alive is false.
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            // Freezes the animation; Attack sets the speed again at the start of the next cycle.
            animator.speed = 0;
        }
    }


    void Attack()
    {
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime;
        // Speed scales inversely with the attack interval: BASEATI 2 and currentATI 1 give speed
        // 2, so the clip plays twice as fast.
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();

        foreach (GameObject e in enemyMove.target)
        {
            if (e == null)
            {
                continue;
            }
            if(Vector3.Distance(e.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !e.GetComponent<Enemy>().isUntargetable && !e.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(e);

            }


        }

        // With no valid target in range, the timers here and on EnemyAttack are zeroed, so Update
        // retries next frame instead of waiting a full interval.
        if (enemies.Count == 0)
        {
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
            return;
        }

        // 初始化 animator
        animator.SetBool("IsMoving", false);
        animator.SetTrigger("Attack");

        // Ranking puts first the units whose BlockUnit is this object, then taunting units, then
        // the nearest. Units without an Enemy component are dropped.
        enemies = enemies
           .Select(enemyGameObject =>
               new
               {
                   GameObject = enemyGameObject,
                   EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
                   EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
               })
           .Where(x => x.EnemyComponent != null)
           .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == this.gameObject)
           .ThenByDescending(x => x.EnemyComponent.isTaunt)
           .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
           .Select(x => x.GameObject)
           .ToList();

        // One target uses only slot 0. With two or more targets, the first two ranked units each
        // get one shot.
        if (enemies.Count == 1)
        {
            attackcoroutines[0] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }else if(enemies.Count == 2)
        {
            attackcoroutines[0] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
            attackcoroutines[1] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[1]));
        }else if(enemies.Count >= 3)
        {
            for(int i = 0; i < 2 && i < enemies.Count; i++)
            {
                attackcoroutines[i] = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[i]));
            }
        }
    }
    

    IEnumerator WaitInstantiate(float time, GameObject target)
    {

        // The delay scales like the animation: a damage time of 0.6 with currentATI 1 and BASEATI
        // 2 waits 0.3 s.
        yield return new WaitForSeconds(time*enemy.currentATI/enemy.BASEATI);

        if(enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            yield break;
        }

        // A bullet spawns only when mabitimes is zero. It copies the target's position at this
        // moment and the current currentATK.
        if (enemy.mabitimes == 0)
        {
            if (target != null)
            {


                aeffect.SetActive(true);
                GameObject newbullet = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                newbullet.GetComponent<TaBullet>().enemy = enemy;
                newbullet.GetComponent<TaBullet>().target = target.transform.position;
                newbullet.GetComponent<TaBullet>().atk = enemy.currentATK;
            }
        }

        // While mabitimes is positive, the shot is replaced by the shock effect and one charge is
        // used up.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
    }


}
