/*
 * Runs a single-target physical attack for one unit and ignores isxuanyun and isdongjie: Update
 * clears both flags each frame before anything here reads them. When closestTarget is alive,
 * targetable and in range and the cooldown is over, Attack shows aeffect, plays audioSource and
 * starts WaitDamage. WaitDamage plays the Attack trigger, spawns daoguang and then deals
 * currentATK. On death, money is hidden and audioSource3 plays once. Timers are shared between
 * Update and the coroutine and mirrored to EnemyAttack each frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Bear : MonoBehaviour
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


    public GameObject money;
    public GameObject aeffect;

    public GameObject daoguang;
    
    /// <summary>
    /// Fraction of the damage delay spent before daoguang spawns; the rest of the delay follows it.
    /// </summary>
    [Range(0f, 1f)]
    public float atkeffectrate;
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


        // Because the flags are cleared here, Update has no stop-and-freeze branch for them, and
        // this class never sets animator.speed to zero.
        if (enemy.isxuanyun)
        {
            enemy.isxuanyun = false;
        }
        if (enemy.isdongjie)
        {
            enemy.isdongjie = false;
        }
        // During cooldown, iszhanli with a BlockUnit stops the running attack and fires Xuanyun;
        // attackTimer goes to zero.
        if (attackTimer > 0f && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if(attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        // Range is strictly below currentATDS plus 0.4; e.g. currentATDS 1 accepts a target at
        // 1.39 but not at 1.4.
        if (enemy.alive && 
            enemyMove.closestTarget != null && 
            enemyMove.closestTarget.GetComponent<Enemy>().alive &&
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable &&
            !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) &&
            Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f)
        {
            


            if (enemy.iszhanli && enemyMove.BlockUnit != null) 
            {
                return;
            }
            // The only further gate is the cooldown, since isxuanyun and isdongjie are already
            // false.
            if (attackTimer <= 0f)
            {
                Attack();
                attackTimer = enemy.currentATI;   
                atkmotivationtimer = atkmotivationtime;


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


        // The local alive flag limits this to the first frame Enemy.alive is false; stopping all
        // coroutines cancels a pending hit.
        if(!enemy.alive && alive)
        {
            money.SetActive(false);
            audioSource3.Play();
            alive = false;
            StopAllCoroutines();
        }

    }

    /// <summary>
    /// 攻击总入口
    /// </summary>
    void Attack()
    {

        // aeffect and audioSource start before the 0.01 s wait in WaitDamage, so they still play
        // if the attack is stopped before its trigger.
        aeffect.SetActive(true);

        animator.SetBool("IsMoving", false);
        audioSource.Play();

        enemyMove.SetClip();

        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));

    }

    private IEnumerator WaitDamage(float time, GameObject target)
    {
        // The cooldown is set again after the pause, and the animator runs at BASEATI /
        // currentATI; e.g. 0.8 when currentATI is 1.25 times BASEATI, with both waits stretched by
        // the same factor.
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        animator.speed = enemy.BASEATI / enemy.currentATI;
        



        yield return new WaitForSeconds(time * atkeffectrate * enemy.currentATI / enemy.BASEATI);

        InsDaoguang();

        yield return new WaitForSeconds(time * (1f - atkeffectrate) * enemy.currentATI / enemy.BASEATI);

        

        // A null or dead target fires Xuanyun and zeroes both timers and EnemyAttack's copies;
        // iszhanli with a BlockUnit abandons the hit instead.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0f;
                yield break;
            }
            Enemy targetenemy = target.GetComponent<Enemy>();
            // mabitimes above zero replaces the hit with TriggerShockEffect and spends one count.
            if(enemy.mabitimes == 0 )
            {
                audioSource2.Play();
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                targetenemy.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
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
            // daoguang spawns at this unit; its x scale matches the spine's facing only while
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
}
