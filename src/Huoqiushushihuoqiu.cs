/*
 * Runs a short-lived fire unit that lives 10 seconds and shrinks its three particle systems as
 * that time runs out. It also keeps stacking a small attack reduction on its own EnemyBUFF and
 * strikes an area around itself when a valid target is in range. Update owns the life timer and
 * the attack cycle and copies its attack timers into EnemyAttack every frame, while FixedUpdate
 * handles the shrink and the stacking. Each Attack also schedules the object's own destruction 0.8
 * s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Huoqiushushihuoqiu : MonoBehaviour

{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack; 
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    public List<GameObject> target;
    public bool alive;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
    public float timer;
    public float dectimer;

    public GameObject effect;
    public GameObject particles1;
    public GameObject particles2;
    public GameObject particles3;
    public AudioSource audioSource;
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy = gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = gameObject.GetComponent<EnemyMove>();
        atkmotivationtime = enemyAttack.atkmotivationtime;
        attackdamagetime = enemyAttack.attackdamagetime;
        alive = true;
        if(enemy.faction == FACTION.BLUE){        
            target = EnemyManager.Instance.RedEnemies;
        }
        if(enemy.faction == FACTION.RED){        
            target = EnemyManager.Instance.BlueEnemies;
        }
        timer = 10f;
        dectimer = 0.25f;
    }

    void FixedUpdate()
    {
        // Particle scale follows remaining life: with 4 s left, the scale is 0.4.
        if(dectimer > 0f){
            dectimer -= Time.deltaTime;
            particles1.transform.localScale = new Vector3(timer /10f,timer /10f,timer /10f);
            particles2.transform.localScale = new Vector3(timer /10f,timer /10f,timer /10f);
            particles3.transform.localScale = new Vector3(timer /10f,timer /10f,timer /10f);
        }
        // A further ATKAD stack with unlimited duration is added every 0.25 s, so up to about
        // forty stacks build up over the 10-second life.
        if(dectimer <= 0){
            dectimer = 0.25f;
            enemyBUFF.AddBUFF(-0.017948717f,float.MaxValue,BUFFTYPE.ATKAD);
        }

        
    }

    void Update()
    {
        if(timer > 0f){
            timer -= Time.deltaTime;
        }
        if(timer < 0){
            particles1.SetActive(false);
            particles2.SetActive(false);
            particles3.SetActive(false);
            Destroy(gameObject);
        }
        // Stun or freeze cancels any pending hit and zeroes both timers, so an attack is available
        // as soon as the control ends.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        // When iszhanli is set and the unit is blocked, a running cooldown is cleared and the
        // Xuanyun animation is triggered; the check below then refuses to attack.
        if (attackTimer > 0 && enemy.iszhanli)
        {
            if (enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                animator.SetTrigger("Xuanyun");
            }
        }
        // An attack needs a living, targetable closest target within currentATDS plus 0.4, no
        // cooldown left, and no stun or freeze on this unit.
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli)
            {
                if (enemyMove.BlockUnit != null)
                {
                    return;
                }
            }
            Attack();
            // currentATI sets the cooldown before the next attack.
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;
        }
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0)
        {
            atkmotivationtimer -= Time.deltaTime;
        }
        // These are mirrored into EnemyAttack so that code reading that component sees this unit's
        // timers.
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        if (!enemy.alive)
        {
            if (alive)
            {
                alive = false;
                StopAllCoroutines();
            }

        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }

    void Attack()
    {
        effect.SetActive(true);
        StartCoroutine(WaitDestroy());
        StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }

    /// <summary>
    /// After 0.01 s, deals currentATK magic damage plus currentATK fire element damage to every
    /// unit in EnemyMove.target within 2.2 that is neither untargetable nor isYinni. The attacker
    /// argument is null.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        audioSource.Play();
        foreach (GameObject target1 in enemyMove.target)
        {
            if (Vector3.Distance(gameObject.transform.position, target1.transform.position) < 2.2f && !target1.GetComponent<Enemy>().isUntargetable && !target1.GetComponent<Enemy>().isYinni)
            {
                target1.GetComponent<Enemy>().TakeDamage(null, enemy.currentATK, DAMAGETYPE.MAGIC);
                target1.GetComponent<Enemy>().ElementDamage(enemy.currentATK, ELEMENTTYPE.FIRE);
            }
        }
    }

    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }

    
}
