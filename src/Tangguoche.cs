/*
 * Drives a unit whose first attack opportunity is a self-destruct. Skill starts WaitBomb, which
 * after 0.2 s sets the unit's own currentHP to 0 and hits every nearby opposing unit with fixed
 * magic and fire element damage. Once canskill is cleared, the same attack gate in Update leads
 * instead to melee hits on the closest target through WaitDamage. Timers count down locally and
 * are mirrored onto EnemyAttack each frame, and a death sound plays once when enemy.alive turns
 * false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tangguoche : MonoBehaviour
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
    public float attackdamagetime;
    public float atkmotivationtime;

    public float attackTimer;
    public float atkmotivationtimer;

    public GameObject effect;

    /// <summary>
    /// Stays true until WaitBomb starts; Update uses it to choose between Skill and Attack.
    /// </summary>
    public bool canskill;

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

        // Set here so that the bomb is the first action.
        canskill = true;

        
    }

    // Update is called once per frame
    void Update()
    {

        // A stun or freeze during the 0.2 s wait cancels WaitBomb after canskill has already been
        // cleared, so the bomb does not go off.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }

        // No coroutine handle is kept, so a pending WaitDamage is not stopped here; it checks
        // iszhanli itself after its delay.
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            animator.SetTrigger("Xuanyun");
        }




    if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            // Skill leaves attackTimer at zero, so during the bomb wait a later frame with a
            // target in range takes the Attack branch.
            if (canskill)
            {
                Skill();
            }
            else
            {
                Attack();
                attackTimer = enemy.currentATI;
                atkmotivationtimer = atkmotivationtime;
            }
    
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

        // audioSource2 plays only once, because the local alive flag is flipped in the same block.
        if (!enemy.alive && alive)
        {
            audioSource2.Play();
            alive = false;
            StopAllCoroutines();
        }

        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }
    void Skill()
    {
        animator.SetTrigger("Skill");
        effect.SetActive(true);      
        StartCoroutine(WaitBomb());

    }

    IEnumerator WaitBomb()
    {
        // Cleared before the first yield, so it is already false when StartCoroutine returns and
        // the next frame cannot start a second bomb.
        canskill = false;
        yield return new WaitForSeconds(0.2f); 
        // Nothing yields after this point, so the health drop and the blast loop below run in the
        // same frame.
        enemy.currentHP = 0;
        audioSource.Play();
        foreach(GameObject e in enemyMove.target)
        {

            // Blast radius of 1.9 over enemyMove.target. Each unit hit takes 550 MAGIC damage with
            // no source Enemy, plus 350 FIRE element damage.
            if (Vector3.Distance(this.gameObject.transform.position,e.transform.position)<1.9f && !e.GetComponent<Enemy>().isUntargetable && !e.GetComponent<Enemy>().isYinni)
            {
                e.GetComponent<Enemy>().TakeDamage(null, 550, DAMAGETYPE.MAGIC);
                e.GetComponent<Enemy>().ElementDamage(350, ELEMENTTYPE.FIRE);
            }
        }
    }

    void Attack()
    {
        // 初始化 animator
        animator.SetBool("IsMoving", false);

        enemyMove.SetClip();
        
        // Melee aims at closestTarget, which Update has already checked for range and
        // targetability.
        StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
     }

    IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        // Scaled like the animator speed: atkmotivationtime 0.8 with currentATI 2 and BASEATI 1
        // gives 1.6 s.
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;

        // The hit delay scales the same way: a damage time of 0.4 becomes 0.8 s at that interval.
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);

        // The target is checked after the delay. A gone or dead target fires "Xuanyun" and zeroes
        // every timer.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }

            Enemy targetenemy = target.GetComponent<Enemy>();

            if (enemy.mabitimes == 0)
            {

                // Spawns the shared small hit effect offset by 0.3 on y and z from the target,
                // then deals currentATK as PHYSICAL damage.
                Instantiate(EnemyManager.Instance.damageeffectlittle, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                audioSource.Play();
            }

            // While mabitimes is positive, the hit is replaced by the shock effect and one charge
            // is used up.
            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }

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


}
