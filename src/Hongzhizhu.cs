/*
 * Gives one unit a melee attack loop plus a death burst. Update gates and starts attacks, runs the
 * timers and mirrors them into EnemyAttack, while WaitDamage lands each hit after a delay scaled
 * by attack interval. When currentHP first reaches zero, Update shows dieeffect, sets the
 * manager's inswait to 0.4 and starts three WaitInstantiate coroutines, each playing a sound and
 * then spawning one exingliu copy of the same faction near this unit. Start must run first to
 * cache components and the opposing list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Hongzhizhu : MonoBehaviour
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
    public GameObject exingliu;
    public bool isdie;
    public GameObject dieeffect;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    void Start()
    {       
        AudioManager.Instance.AddAudioSource(audioSource);
        AudioManager.Instance.AddAudioSource(audioSource2);
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyAttack = gameObject.GetComponent<EnemyAttack>();
        enemy=gameObject.GetComponent<Enemy>();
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
        enemy.WaitDestroyTime = 1f;
    }

    void Update()
    {
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0f;
            atkmotivationtimer = 0f;
        }
        if (attackTimer > 0f && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0f;
            if (attackcoroutine != null)
            {
                StopCoroutine(attackcoroutine);
            }

            animator.SetTrigger("Xuanyun");
        }
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && 
            !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable 
            && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position))
            && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0.0f && !enemy.isxuanyun && !enemy.isdongjie)
        {
            // On frames where the attack conditions hold but the unit is held and blocked,
            // returning here also skips the death and spawn checks below.
            if (enemy.iszhanli && enemyMove.BlockUnit != null) return;
            Attack();
            attackTimer = enemy.currentATI;
            atkmotivationtimer = atkmotivationtime;
        }
        if (attackTimer > 0f)
        {
            attackTimer -= Time.deltaTime;
        }
        if (atkmotivationtimer > 0f)
        {
            atkmotivationtimer -= Time.deltaTime;
        }
        enemyAttack.attackTimer = attackTimer;
        enemyAttack.atkmotivationtimer = atkmotivationtimer;

        // This stop runs before the spawn check below, so WaitInstantiate runs started later in
        // the same frame are not cancelled by it.
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0f;
        }

        // isdie keeps the burst to once. The three coroutines share the same 0.2 s timing, so the
        // three spawns and three sound plays happen together.
        if (enemy.currentHP <= 0 && !isdie)
        {
            dieeffect.SetActive(true);
            EnemyManager.Instance.inswait = 0.4f;
            isdie = true;
            StartCoroutine(WaitInstantiate(0.2f));
            StartCoroutine(WaitInstantiate(0.2f));
            StartCoroutine(WaitInstantiate(0.2f));
        }
    }
    private void Attack()
    {
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    IEnumerator WaitDamage(float time, GameObject target)
    {
        //防止暂离吃重重置后的攻击
        yield return new WaitForSeconds(0.01f);
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.SetTrigger("Attack");
        // 设置动画播放速度倍率
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // 等待动画完成
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        
        
        // The target is checked again after the wait. A destroyed or dead target cancels the hit
        // and zeroes the timers here and in EnemyAttack, so the unit is free again.
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy enemy1 = target.GetComponent<Enemy>();
            // Damage and sound happen only with no mabitimes charges left; otherwise one charge is
            // spent on the shock effect.
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                enemy1.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
                audioSource.Play();
            }
            if (enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes--;
                yield return null;
            }
        }
        else
        {
            // 播放Xuanyun动画
            animator.SetTrigger("Xuanyun");
            // 设置timer为0，允许被动移动
            attackTimer = 0f;
            atkmotivationtimer = 0f;
            enemyAttack.atkmotivationtimer = 0f;
            enemyAttack.attackTimer = 0f;
        }
    }
    /// <summary>
    /// Splits time in half, with the sound at the midpoint and the spawn at the end, so 0.2 gives
    /// 0.1 s and 0.2 s. The copy is placed at a random offset of up to 0.2 in x and z, given this
    /// unit's faction and registered with EnemyManager under that faction.
    /// </summary>
    IEnumerator WaitInstantiate(float time)
    {
        yield return new WaitForSeconds(time/2);
        audioSource2.Play();
        yield return new WaitForSeconds(time/2);
        GameObject gameObject1 = Instantiate(exingliu, transform.position + new Vector3(Random.Range(-0.2f,0.2f),0,Random.Range(-0.2f,0.2f)), Quaternion.identity);
        Enemy enemy1 = gameObject1.GetComponent<Enemy>();
        enemy1.faction = enemy.faction;
        EnemyManager.Instance.AddEnemy(gameObject1, enemy.faction);
    }
}
