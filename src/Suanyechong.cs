/*
 * Drives a ranged unit that fires one projectile per attack. Update checks that the closest target
 * is in range and that the unit is free to act. Attack then gathers foes within range plus 0.4,
 * ranks them, and starts WaitInstantiate. After the scaled wind-up, WaitInstantiate spawns the
 * Bullet prefab and gives its Suanyezidan component the shooter, aim point, target and damage.
 * Start must run first to cache the sibling components. Stun, freeze and death stop a pending shot
 * through StopAllCoroutines, and the attack timers are mirrored into EnemyAttack each frame.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Suanyechong : MonoBehaviour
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
    /// Work list rebuilt on each Attack and then replaced by its ranked copy; its first entry is
    /// the shot's target.
    /// </summary>
    public List<GameObject> enemies;
    public GameObject Bullet;
    /// <summary>
    /// Bullets spawn at this object's position.
    /// </summary>
    public GameObject inspoint;

    public AudioSource audioSource;
    public AudioClip audioClip;

    void Start()
    {
        audioSource.clip = audioClip;
        AudioManager.Instance.AddAudioSource(audioSource);

        enemyBUFF = GetComponent<EnemyBUFF>();
        enemyAttack = GetComponent<EnemyAttack>();
        enemy=gameObject.GetComponent<Enemy>();
        spine=enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove=gameObject.GetComponent<EnemyMove>();
        alive=true;
        atkmotivationtime=enemyAttack.atkmotivationtime;
        attackdamagetime=enemyAttack.attackdamagetime;
        if(enemy.faction==FACTION.BLUE)
        {
            target=EnemyManager.Instance.RedEnemies;
        }
        if(enemy.faction==FACTION.RED)
        {
            target=EnemyManager.Instance.BlueEnemies;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Stun or freeze cancels a pending shot and zeroes the timers so that firing can resume as
        // soon as the control ends.
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer=0f;
            atkmotivationtimer=0f;
        }

        if(attackTimer>0)
        {
            if(enemy.iszhanli && enemyMove.BlockUnit!=null)
            {
                attackTimer=0;
                if(attackcoroutine!=null)
                {
                    StopCoroutine(attackcoroutine);
                }
                animator.SetTrigger("Xuanyun");
            }
        }

        // The trigger uses plain currentATDS, while Attack gathers foes out to currentATDS plus
        // 0.4, so the chosen foe can be a little farther away than the one that triggered the
        // attack.
        if(enemy.alive && enemyMove.closestTarget!=null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable
        && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) 
        && Vector3.Distance(enemyMove.closestTarget.transform.position,gameObject.transform.position)<enemy.currentATDS && attackTimer<=0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if(enemy.iszhanli && enemyMove.BlockUnit!=null)
            {
                return;
            }
            // Attack sets the timers itself and no return follows, so the new cooldown already
            // loses this frame's deltaTime.
            Attack();
        }
        if(attackTimer>0)
        {
            attackTimer-=Time.deltaTime;
        }
        if(atkmotivationtimer>0)
        {
            atkmotivationtimer-=Time.deltaTime;
        }
        enemyAttack.attackTimer=attackTimer;
        enemyAttack.atkmotivationtimer=atkmotivationtimer;
        if(!enemy.alive && alive)
        {
            alive=false;
            StopAllCoroutines();
        }
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed=0f;
        }
    }

    void Attack()
    {
        enemyMove.SetClip();
        attackTimer=enemy.currentATI;
        atkmotivationtimer=atkmotivationtime;
        // With BASEATI 1 and currentATI 2, the animator runs at speed 0.5, and WaitInstantiate's
        // wait of attackdamagetime is doubled.
        animator.speed=enemy.BASEATI/enemy.currentATI;
        enemies.Clear();
        foreach(GameObject g in enemyMove.target)
        {
            if(g!=null && Vector3.Distance(g.transform.position,transform.position)<=enemy.currentATDS+0.4f && !g.GetComponent<Enemy>().isUntargetable && !g.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(g);
            }
        }
        // With no valid foe, every timer is cleared here and in EnemyAttack, so Update retries
        // next frame instead of waiting a full interval.
        if(enemies.Count==0)
        {
            attackTimer=0;
            atkmotivationtimer=0f;
            enemyAttack.atkmotivationtimer=0f;
            enemyAttack.attackTimer=0f;
            return;
        }
        animator.SetBool("IsMoving",false);
        animator.SetTrigger("Attack");
        audioSource.Play();
        // For example, a taunting foe 3 units away ranks above an unblocked, non-taunting foe 1
        // unit away, but below any foe this unit is blocking. Candidates without an Enemy
        // component are dropped here.
        var sortedEnemies = from enemyGameObject in enemies
            let enemyComponent = enemyGameObject.GetComponent<Enemy>()
            let enemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
            where enemyComponent != null
            orderby (enemyMoveComponent != null && enemyMoveComponent.BlockUnit == gameObject) descending, // 优先攻击被本单位阻挡的敌人
                    enemyComponent.isTaunt descending, 
                    Vector3.Distance(enemyGameObject.transform.position, transform.position) ascending
            select enemyGameObject;

        enemies=sortedEnemies.ToList();
        // Both branches start the same shot at the top-ranked foe, so one projectile is fired per
        // attack.
        if(enemies.Count==1)
        {
            attackcoroutine=StartCoroutine(WaitInstantiate(attackdamagetime,enemies[0]));
        }
        else if(enemies.Count>=2)
        {
            attackcoroutine=StartCoroutine(WaitInstantiate(attackdamagetime,enemies[0]));
        }
    }

    IEnumerator WaitInstantiate(float time,GameObject target)
    {
        yield return new WaitForSeconds(time*enemy.currentATI/enemy.BASEATI);
        // A standing unit that is blocked drops the shot.
        if(enemy.iszhanli && enemyMove.BlockUnit!=null)
        {
            attackTimer=0;
            yield break;
        }
        // target!=null only catches a target destroyed during the wind-up; the foe's alive flag is
        // not checked before firing.
        if(enemy.mabitimes==0 && target!=null)
        {
            GameObject bullet = Instantiate(Bullet,inspoint.transform.position,Quaternion.identity);
            bullet.GetComponent<Suanyezidan>().enemy=enemy;
            // The aim point is the target's position at release plus the same small offset used
            // for hit effects, and atk is the current ATK at release.
            bullet.GetComponent<Suanyezidan>().target=target.transform.position+new Vector3(0,0.3f,0.3f);
            bullet.GetComponent<Suanyezidan>().targetenemy=target.GetComponent<Enemy>();
            bullet.GetComponent<Suanyezidan>().atk=enemy.currentATK;
        }
        if(enemy.mabitimes>0)
        {
            // A shock charge replaces the shot: one charge is spent and no projectile is made.
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
        
    }
}
