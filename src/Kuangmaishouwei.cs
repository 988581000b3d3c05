/*
 * Runs one melee unit's attack loop and a damage reflection. Update starts an attack when the
 * closest target is in range and counts down timers mirrored into EnemyAttack. WaitDamage waits
 * for the scaled wind-up, spawns the daoguang effect facing the target, then deals currentATK as
 * magic damage. Separately, each damage event raised through Enemy.OnTakeDamage against this unit
 * by a source of another faction sends 300 magic damage back to that source.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Kuangmaishouwei : MonoBehaviour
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
    public GameObject daoguang;
    [Range(0, 1f)]
    public float atkeffectrate;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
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
    }

    // Update is called once per frame
    void Update()
    {
        // Runs before the attack check, so a unit under either flag starts no attack this frame
        // and any pending hit is cancelled.
        if (enemy.isxuanyun || enemy.isdongjie)
        {
            StopAllCoroutines();
            attackTimer = 0;
            atkmotivationtimer = 0;
        }
        if (attackTimer > 0 && enemy.iszhanli && enemyMove.BlockUnit != null)
        {
            attackTimer = 0;
            if (attackcoroutine!=null)
            {
                StopCoroutine(attackcoroutine);
            }
            animator.SetTrigger("Xuanyun");
        }
        if (enemy.alive && enemyMove.closestTarget != null && enemyMove.closestTarget.GetComponent<Enemy>().alive && !enemyMove.closestTarget.GetComponent<Enemy>().isUntargetable && !PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(gameObject.transform.position)) && Vector3.Distance(enemyMove.closestTarget.transform.position, gameObject.transform.position) < enemy.currentATDS + 0.4f && attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
        {
            if (enemy.iszhanli && enemyMove.BlockUnit != null)
            {
                return;
            }
            Attack();
            attackTimer = enemy.currentATI;
            // This unscaled value is replaced by the scaled one in WaitDamage after its 0.01 s
            // wait.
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
        enemyAttack.attackTimer = this.attackTimer;
        enemyAttack.atkmotivationtimer = this.atkmotivationtimer;
        // The local alive flag makes the coroutine stop happen once, when Enemy.alive first turns
        // false.
        if (!enemy.alive&&alive)
        {
            alive = false;
            StopAllCoroutines();
        }
        if(enemy.isxuanyun || enemy.isdongjie)
        {
            animator.speed = 0;
        }
    }
    /// <summary>
    /// The event is static, so the subscription is removed in OnDestroy and a destroyed unit's
    /// handler no longer runs.
    /// </summary>
    private void Awake()
    {
        Enemy.OnTakeDamage += HandleTakeDamage;
    }
    private void OnDestroy()
    {
        Enemy.OnTakeDamage -= HandleTakeDamage;
    }
    /// <summary>
    /// The handler receives every unit's damage events, so it first filters to this unit. The
    /// returned damage is a fixed 300 whatever was taken, and it is dealt with a null source. Since
    /// the handler needs a non-null source, a reflected hit is never reflected again by another
    /// unit like this one.
    /// </summary>
    private void HandleTakeDamage(Enemy target, Enemy source, DAMAGETYPE type, float damage)
    {
        if (target != enemy)
            return;
        if (source != null && source.faction != enemy.faction)
        {
           Instantiate(EnemyManager.Instance.damageeffectlittle, source.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
           source.TakeDamage(null, 300, DAMAGETYPE.MAGIC);
        }
    }
    void Attack()
    {
        audioSource.Play();
        animator.SetBool("IsMoving", false);
        enemyMove.SetClip();
        attackcoroutine = StartCoroutine(WaitDamage(attackdamagetime, enemyMove.closestTarget));
    }
    private IEnumerator WaitDamage(float time,GameObject target)
    {
        // Update has already set attackTimer, so no second attack starts during this short wait.
        yield return new WaitForSeconds(0.01f);
        animator.SetTrigger("Attack");
        attackTimer = enemy.currentATI;
        atkmotivationtimer = atkmotivationtime * enemy.currentATI / enemy.BASEATI;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        // For example, time 0.6, atkeffectrate 0.5, currentATI 1 and BASEATI 1 give 0.3 s to the
        // slash effect and 0.3 s more to the damage.
        yield return new WaitForSeconds(time*atkeffectrate * enemy.currentATI/enemy.BASEATI);
        InsDaoguang();
        yield return new WaitForSeconds(time*(1-atkeffectrate) * enemy.currentATI / enemy.BASEATI);
        if (target != null&&target.GetComponent<Enemy>().alive)           
        {
            if (enemy.iszhanli&&enemyMove.BlockUnit != null)
            {
                attackTimer = 0;
                yield break;
            }
            Enemy e = target.GetComponent<Enemy>();
            if (enemy.mabitimes == 0)
            {
                Instantiate(EnemyManager.Instance.damageeffectyellow, target.transform.position + new Vector3(0f, 0.3f, 0.3f), Quaternion.identity);
                audioSource2.Play(); 
                e.TakeDamage(enemy, enemy.currentATK, DAMAGETYPE.MAGIC);
            }
            // With mabitimes above 0, the hit deals no damage; it triggers the shock effect and
            // uses one count.
            if(enemy.mabitimes > 0)
            {
                enemy.TriggerShockEffect();
                enemy.mabitimes -= 1;
                yield return null;
            }
        }
        else
        {
            // A missing or dead target resets the timers here and in EnemyAttack so a new attack
            // may start next frame.
            attackTimer = 0;
            atkmotivationtimer = 0;
            enemyAttack.atkmotivationtimer = 0;
            enemyAttack.attackTimer = 0;
        }
    }
    /// <summary>
    /// Spawns the effect at this unit and mirrors it on x: scale 1 only when the target is strictly
    /// to the right, otherwise -1 (equal x gives -1). With no closest target, the prefab's own
    /// scale is kept.
    /// </summary>
    void InsDaoguang()
    {
        if(daoguang != null)
        {
            GameObject g = Instantiate(daoguang, gameObject.transform.position, Quaternion.identity);
            if (enemyMove.closestTarget!=null) 
            {
                if(enemyMove.closestTarget.transform.position.x > gameObject.transform.position.x)
                {
                    g.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    g.transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }
    }
}
