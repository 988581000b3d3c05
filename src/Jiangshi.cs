/*
 * Runs a plain melee unit that has no skills. Start wires up the shared components, picks the
 * opposing faction list and subtracts 0.9 from physicalDecrease and magicDecrease. Update cancels
 * or starts a single timed strike, counts down the attack timers and copies them into EnemyAttack.
 * WaitDamage scales the wind-up by currentATI / BASEATI and then deals one physical hit, unless a
 * mabitimes charge uses the strike up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Jiangshi : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyAttack enemyAttack;
    public GameObject spine;
    public Animator animator;
    public EnemyMove enemyMove;
    /// <summary>
    /// Holds a reference to EnemyManager's opposing list. It is left unassigned for other factions.
    /// </summary>
    public List<GameObject> target;

    public bool alive;
    Coroutine attackcoroutine;
    public float attackdamagetime;
    public float atkmotivationtime;


    // Start is called before the first frame update
    public float attackTimer;
    public float atkmotivationtimer;
    public AudioSource audioSource;


    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        enemyBUFF = this.gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = this.gameObject.GetComponent<EnemyAttack>();
        enemy = this.gameObject.GetComponent<Enemy>();
        spine = enemy.spine;
        animator = spine.GetComponent<Animator>();
        enemyMove = this.gameObject.GetComponent<EnemyMove>();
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
        // Subtracted once per Start, on top of whatever values Enemy already holds.
        enemy.physicalDecrease -= 0.9f;
        enemy.magicDecrease -= 0.9f;
    }

    // Update is called once per frame
    void Update()
    {


        // Clears every coroutine and both timers, so any strike in progress is dropped.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        // Stops only the stored strike coroutine and plays the Xuanyun trigger.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(this.gameObject.transform.position))
             && Vector3.Distance(enemyMove.closestTarget.transform.position, this.gameObject.transform.position) < (enemy.currentATDS + 0.4f) && attackTimer <= 0
             && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                // This return skips the countdown and the copy into EnemyAttack below for this
                // frame.
                return;
            }
            Attack();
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
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;



        // The local flag makes this cleanup run once after death.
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

        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }


    /// <summary>
    /// Unlike the other unit, there is no 0.2 s split. With time 0.6, BASEATI 1 and currentATI 1.5,
    /// the animator speed is about 0.67 and damage lands 0.01 + 0.9 s after the start.
    /// </summary>
    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;

        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;

        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                // This cancels the strike. No damage follows.
                yield break;
            }
            Enemy enemy2 = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                // The hit effect and the sound play only when the strike deals damage.
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                enemy2.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                audioSource.Play();
            }
            // A positive mabitimes uses the strike for the shock effect and takes away one charge.
            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }
        }
        else
        {
            // Clearing both copies lets a new strike start on the next frame.
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }

}
