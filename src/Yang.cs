/*
 * Runs a single-mode ranged unit that fires a YangBullet at one chosen enemy. Update blocks
 * attacks during stun, freeze, or being blocked while standing, and calls Attack when the closest
 * target is in range and the cooldown is done. It then counts down attackTimer and
 * atkmotivationtimer and copies them to EnemyAttack. Attack gathers and sorts candidates and
 * starts a coroutine that creates the bullet after a delay stretched by currentATI/BASEATI.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

public class Yang : MonoBehaviour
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
    public List<GameObject> enemies = new List<GameObject>();
    public GameObject Bullet;
    public GameObject inspoint;
    public AudioSource audioSource;
    private void Start()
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

        // Stun or freeze cancels any pending shot and resets the timers.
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
            // Update does not set the timers after Attack; Attack does. So when no candidate is
            // found, attackTimer stays 0 and the check repeats on the next frame.
            if (attackTimer <= 0 && !enemy.isxuanyun && !enemy.isdongjie)
            {
                if(enemy.iszhanli && enemyMove.BlockUnit!=null){
                    return;
                }
                Attack();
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
    }
    private void Attack()
    {
        enemyMove.SetClip();
        attackTimer = enemy.currentATI;
        // Unlike the shot delay, the motion timer here is not scaled by currentATI/BASEATI.
        atkmotivationtimer = atkmotivationtime;
        animator.speed = enemy.BASEATI / enemy.currentATI;
        enemies.Clear();
        foreach (var obj in enemyMove.target)
        {
            if (obj == null)
            {
                continue;
            }
            // Candidates come from enemyMove.target and must be in range and neither untargetable
            // nor isYinni.
            if (Vector3.Distance(obj.transform.position, transform.position) <= enemy.currentATDS + 0.4f && !obj.GetComponent<Enemy>().isUntargetable && !obj.GetComponent<Enemy>().isYinni)
            {
                enemies.Add(obj);
            }
        }
        // Clears cooldown state here and in EnemyAttack, so Update retries while targets are out
        // of range.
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
        // Ordering: units this one is blocking come first, then taunting units, then the nearest.
        // Entries without an Enemy component are dropped.
        enemies = enemies.Select(enemyGameObject => new
        {
            GameObject = enemyGameObject,
            EnemyComponent = enemyGameObject.GetComponent<Enemy>(),
            EnemyMoveComponent = enemyGameObject.GetComponent<EnemyMove>()
        })
            .Where(x => x.EnemyComponent != null)
            .OrderByDescending(x => x.EnemyMoveComponent != null && x.EnemyMoveComponent.BlockUnit == gameObject)
            .ThenByDescending(x => x.EnemyComponent.isTaunt)
            .ThenBy(x => Vector3.Distance(x.GameObject.transform.position, transform.position))
            .Select(x => x.GameObject)
            .ToList();

        // Both checks start the same coroutine on the top-ranked enemy, so any non-empty list
        // leads to one shot.
        if (enemies.Count == 1)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
        if (enemies.Count >= 2)
        {
            attackcoroutine = StartCoroutine(WaitInstantiate(attackdamagetime, enemies[0]));
        }
    }
    /// <summary>
    /// Waits time*currentATI/BASEATI, so attackdamagetime 0.5 with currentATI twice BASEATI fires
    /// after 1 second. The bullet gets the Enemy and a position raised by (0, 0.3, 0.3).
    /// </summary>
    private IEnumerator WaitInstantiate(float time, GameObject target)
    {
        yield return new WaitForSeconds(time * enemy.currentATI / enemy.BASEATI);
        // Blocked while standing: the shot is cancelled.
        if(enemy.iszhanli && enemyMove.BlockUnit != null){
            attackTimer = 0;
            yield break;
        }
        if (enemy.mabitimes == 0)
        {
        if (target != null && target.GetComponent<Enemy>().alive)
            {
                audioSource.Play();
                GameObject daodanObj = Instantiate(Bullet, inspoint.transform.position, Quaternion.identity);
                daodanObj.GetComponent<YangBullet>().enemy = enemy;
                daodanObj.GetComponent<YangBullet>().targetenemy = target.GetComponent<Enemy>();
                daodanObj.GetComponent<YangBullet>().target = target.transform.position + new Vector3(0, 0.3f, 0.3f);
                daodanObj.GetComponent<YangBullet>().atk = enemy.currentATK;
            }
            else
            {
                // If the target died or vanished during the wait, the shot is cancelled and every
                // timer is cleared.
                animator.SetTrigger("Xuanyun");
                attackTimer = 0;
                atkmotivationtimer = 0;
                enemyAttack.atkmotivationtimer = 0;
                enemyAttack.attackTimer = 0;
            }
        }
        // While paralysis charges remain, the shot is replaced by a shock effect and one charge is
        // used up.
        if (enemy.mabitimes > 0)
        {
            enemy.TriggerShockEffect();
            enemy.mabitimes--;
            yield return null;
        }
    }


}
