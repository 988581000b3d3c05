/*
 * Runs a melee unit that grows tougher as it is hit. It listens to the static Enemy.OnTakeDamage
 * event and keeps only the events aimed at itself. Each magic or physical hit, up to 30 of each,
 * raises MRADNUM or DEFADNUM on its EnemyBUFF and turns on an effect at 15. Its attack follows the
 * usual flow: Update checks range and status, Attack starts WaitDamage, and WaitDamage deals
 * physical damage after a delay stretched by currentATI/BASEATI.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class Yibanzhiming : MonoBehaviour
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
    /// Hit counters capped at 30. Each physical hit adds 200/3 (about 66.67) to DEFADNUM, so 30
    /// hits total 2000. Each magic hit adds 200/75 (about 2.67) to MRADNUM, so 30 hits total 80.
    /// </summary>
    public int physicalnum;
    public int magicnum;
    public GameObject physicaleffect;
    public GameObject magiceffect;
    public AudioSource audioSource;
    public AudioSource audioSource2;
    private void Start()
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
    }

    private void Update()
    {
        // Stun or freeze cancels any pending hit and resets the timers.
        if(enemy.isxuanyun || enemy.isdongjie){
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        if(attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit!=null){
            attackTimer = 0;
            if(attackcoroutine!=null){
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }

        // 范围检测是否需要攻击敌人
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f)
        {
            if (attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
            {
                if(enemy.iszhanli && enemyMove.BlockUnit!=null){
                    return;
                }
                Attack();
                // Sets the cooldown right away; WaitDamage sets it again after 0.01s, with the
                // motion time then scaled by currentATI/BASEATI.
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
        if (!enemy.alive && alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if(enemy.isxuanyun || enemy.isdongjie ){
            animator.speed = 0;
        }

        // Each effect turns on once its counter reaches 15; this class never turns it off.
        if(magicnum >= 15){
            magiceffect.SetActive(true);
        }
        if(physicalnum >=15){
            physicaleffect.SetActive(true);
        }
    }
    private void Awake()
    {
        // The event is static, so every instance's handler runs for each damage event; hence the
        // check on target. OnDestroy removes the handler so a destroyed unit is not called.
        Enemy.OnTakeDamage += HandleTakeDamage;
    }

    private void OnDestroy()
    {
        Enemy.OnTakeDamage -= HandleTakeDamage;
    }

    private void HandleTakeDamage(Enemy target, Enemy source, DAMAGETYPE type, float damage)
    {
        if (target != enemy)
        {
            return;
        }
        // Hits from an opposing faction and hits with no source both count; hits from the same
        // faction add nothing.
        if(source!=null){
            if(source.faction != enemy.faction){
                if(type == DAMAGETYPE.MAGIC && magicnum < 30){
                    magicnum ++;
                    enemyBUFF.MRADNUM += 200f/75f;
                }
                if(type == DAMAGETYPE.PHYSICAL && physicalnum < 30){
                    physicalnum++;
                    enemyBUFF.DEFADNUM += 200f/3f;
                }
            }
        }else{
            if(type == DAMAGETYPE.MAGIC && magicnum < 30){
                    magicnum ++;
                    enemyBUFF.MRADNUM += 200f/75f;
                }
                if(type == DAMAGETYPE.PHYSICAL && physicalnum < 30){
                    physicalnum++;
                    enemyBUFF.DEFADNUM += 200f/3f;
                }
        }
    }

    private void Attack()
    {
        // The swing sound plays at once; audioSource2 plays only when damage lands.
        audioSource.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    /// <summary>
    /// After a 0.01s pause it starts the animation and timers, waits time*currentATI/BASEATI, then
    /// hits the captured target. Example: time 0.4 and currentATI 1.5 times BASEATI give a 0.6s
    /// wait.
    /// </summary>
    private IEnumerator WaitDamage(float time, GameObject target)
    {
        yield return new WaitForSeconds(0.01f);
        animator.SetTrigger("Attack");
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        if (target != null && target.GetComponent<Enemy>().alive)
        {
            // Blocked while standing: the hit is cancelled and no damage is dealt.
            if(enemy.iszhanli && enemyMove.BlockUnit != null){
                attackTimer = 0;
                yield break;
            }
            Enemy tg = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0, 0.3f, 0.3f), Quaternion.identity);
                audioSource2.Play();
                tg.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.PHYSICAL);
            }
            // While paralysis charges remain, the hit is replaced by a shock effect and one charge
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
            // If the target is gone or dead when the hit is due, all timers are cleared here and
            // in EnemyAttack.
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }
}
